using UnityEngine;

public class WorkshopButtons3D : MonoBehaviour {
	// bo sets it to 0 while the workshop is open.
	public int allowed;
}
