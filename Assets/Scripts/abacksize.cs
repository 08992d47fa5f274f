using System;
using UnityEngine;

[System.Serializable]
public class abacksize : MonoBehaviour
{
    public virtual void  Start ()
    {
        // Makes the texture cover the full screen: size equals screen size and the offset is minus
        // half of it, so the image centres on its anchor. On 800x480 the inset becomes (-400,
        // -240, 800, 480).
        var _0 = Screen.width;
        var _1 = gameObject.guiTexture.pixelInset;
        _1.width = (Single) _0;
        gameObject.guiTexture.pixelInset = _1;
        var _2 = Screen.height;
        var _3 = gameObject.guiTexture.pixelInset;
        _3.height = (Single) _2;
        gameObject.guiTexture.pixelInset = _3;
        // Integer division; an odd width such as 801 gives -400, leaving the image one pixel
        // off-centre.
        var _4 = -Screen.width/2;
        var _5 = gameObject.guiTexture.pixelInset;
        _5.x = (Single) _4;
        gameObject.guiTexture.pixelInset = _5;
        var _6 = -Screen.height/2;
        var _7 = gameObject.guiTexture.pixelInset;
        _7.y = (Single) _6;
        gameObject.guiTexture.pixelInset = _7;
    }

    public void Main()
    {
    }
}
