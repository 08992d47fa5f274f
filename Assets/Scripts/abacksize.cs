/*
 * Sizes the object's GUI texture at start so it covers the whole screen, centred on the object's
 * screen position.
 */
using UnityEngine;

[System.Serializable]
public class abacksize : MonoBehaviour
{
    public virtual void  Start ()
    {
        // pixelInset is a Rect value, so each field is copied out, changed and written back. On an
        // 800x480 screen the result is x -400, y -240, width 800, height 480.
        var pixelInset = gameObject.guiTexture.pixelInset;
        pixelInset.width = Screen.width;
        gameObject.guiTexture.pixelInset = pixelInset;
        pixelInset = gameObject.guiTexture.pixelInset;
        pixelInset.height = Screen.height;
        gameObject.guiTexture.pixelInset = pixelInset;
        pixelInset = gameObject.guiTexture.pixelInset;
        pixelInset.x = -Screen.width/2;
        gameObject.guiTexture.pixelInset = pixelInset;
        pixelInset = gameObject.guiTexture.pixelInset;
        pixelInset.y = -Screen.height/2;
        gameObject.guiTexture.pixelInset = pixelInset;
    }

    public void Main()
    {
    }
}
