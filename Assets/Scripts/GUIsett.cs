/// <summary>
/// Repositions this object's GUIText every frame, setting its pixel offset's x and y to the screen
/// width or height divided by divx or divy, plus the fixed offset plusx or plusy.
/// </summary>
[System.Serializable]
public class GUIsett : UnityEngine.MonoBehaviour {
	public UnityEngine.GUIText Text;
	public float divx;
	public float divy;
	public float divx2;
	public float divy2;
	public int plusx;
	public int plusy;
	public int widt;
	public int heigh;
	public GUIsett() {
		divx = 1.2f;
		divy = 1.04f;
		divx2 = 1.2f;
		divy2 = 1.04f;
		plusx = 256;
		plusy = -242;
		widt = -512;
		heigh = 384;
	}
	public virtual void Update() {
		Text = gameObject.guiText;
		UnityEngine.Vector2 pixelOffset = Text.pixelOffset;
		pixelOffset.x = UnityEngine.Screen.width / divx + plusx;
		Text.pixelOffset = pixelOffset;
		pixelOffset = Text.pixelOffset;
		// Example: a 1040-pixel-high screen gives 1040 / 1.04 - 242 = 758.
		pixelOffset.y = UnityEngine.Screen.height / divy + plusy;
		Text.pixelOffset = pixelOffset;
	}
}
