using UnityEngine;

public class beyselect1 : MonoBehaviour {
	// bo sets it to 1 when the workshop opens.
	public int allowed;
}
