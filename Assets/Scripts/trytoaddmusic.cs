using System;
using UnityEngine;


[Serializable]
public class trytoaddmusic : MonoBehaviour {
    public GameObject musicenabler;

    public virtual void Update() {
        // Checked every frame. While an audioplayer clone exists, a musicenabler copy is created
        // when none is there.
        if (GameObject.Find("audioplayer(Clone)") && !GameObject.Find("musicenabler(Clone)")) {
            Instantiate(musicenabler);
            if (!GameObject.Find("musicenabler(Clone)")) {
                Destroy(GameObject.Find("musicenabler(Clone)"));
                Instantiate(musicenabler);
            }
        }
    }
}
