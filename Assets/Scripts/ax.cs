[System.Serializable]
public class ax : UnityEngine.MonoBehaviour {
	public ax() {
	}
	/// <summary>
	/// Applied once at start, so a later change in screen height does not move the text again.
	/// </summary>
	public virtual void Start() {
		if (UnityEngine.Screen.height < 330) {
			int num = -55;
			UnityEngine.Vector2 pixelOffset = ((UnityEngine.Component)this).guiText.pixelOffset;
			UnityEngine.Vector2 vector;
			pixelOffset.y = num;
			vector = pixelOffset;
			((UnityEngine.Component)this).guiText.pixelOffset = vector;
		}
	}
}
