/// <summary>
/// At start, switches to quality level 1 if the saved MSAA preference is 1.
/// </summary>
[System.Serializable]
public class MSAA : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject co;
	public MSAA() {
	}
	public virtual void Start() {
		if (UnityEngine.PlayerPrefs.GetInt("MSAA") == 1) {
			UnityEngine.QualitySettings.SetQualityLevel(1, true);
		}
	}
}
