using System;
using UnityEngine;


[Serializable]
public class trytoaddmusic : MonoBehaviour {
    public GameObject musicenabler;

    public virtual void Update() {
        // Checked every frame. While an audioplayer clone exists, a new musicenabler copy is
        // created each time.
        if (GameObject.Find("audioplayer(Clone)")) {
            Instantiate(musicenabler);
            if (!GameObject.Find("musicenabler(Clone)")) {
                Destroy(GameObject.Find("musicenabler(Clone)"));
                Instantiate(musicenabler);
            }
        }
    }
}
