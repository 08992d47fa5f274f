/// <summary>
/// Loads the IAP scene when exactly two touches are down or when its on-screen IAP button is
/// pressed.
/// </summary>
[System.Serializable]
public class IAPLOADTEST : UnityEngine.MonoBehaviour {
	public IAPLOADTEST() {
	}
	public virtual void Update() {
		if (UnityEngine.Input.touchCount == 2) {
			UnityEngine.Application.LoadLevel("IAP");
		}
	}
	public virtual void OnGUI() {
		if (UnityEngine.GUILayout.Button("IAP")) {
			UnityEngine.Application.LoadLevel("IAP");
		}
	}
}
