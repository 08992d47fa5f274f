/// <summary>
/// Repositions this object's GUITexture every frame, setting its pixel inset's x and y to the
/// screen width or height divided by divx or divy, plus the fixed offset plusx or plusy.
/// </summary>
[System.Serializable]
public class GUIset : UnityEngine.MonoBehaviour {
	public UnityEngine.GUITexture Tex;
	public float divx;
	public float divy;
	public float divx2;
	public float divy2;
	public int plusx;
	public int plusy;
	public int widt;
	public int heigh;
	public GUIset() {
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
		Tex = gameObject.guiTexture;
		UnityEngine.Rect pixelInset = Tex.pixelInset;
		// Example: a 1200-pixel-wide screen gives 1200 / 1.2 + 256 = 1256.
		pixelInset.x = UnityEngine.Screen.width / divx + plusx;
		Tex.pixelInset = pixelInset;
		pixelInset = Tex.pixelInset;
		pixelInset.y = UnityEngine.Screen.height / divy + plusy;
		Tex.pixelInset = pixelInset;
	}
}
