/// <summary>
/// At start, moves this object's GUIText offset to y = -55 on screens shorter than 330 pixels.
/// </summary>
[System.Serializable]
public class ax : UnityEngine.MonoBehaviour {
	public ax() {
	}
	public virtual void Start() {
		if (UnityEngine.Screen.height < 330) {
			UnityEngine.Vector2 pixelOffset = guiText.pixelOffset;
			pixelOffset.y = -55;
			guiText.pixelOffset = pixelOffset;
		}
	}
}
