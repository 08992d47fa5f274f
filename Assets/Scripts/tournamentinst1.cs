/*
 * On start, spawns tournament unless "tournament controller2(Clone)" exists; otherwise this object
 * destroys itself.
 */
using System;
using UnityEngine;


[Serializable]
public class tournamentinst1 : MonoBehaviour {
    public GameObject tournament;

    public virtual void Start() {
        if (!GameObject.Find("tournament controller2(Clone)")) Instantiate(tournament); else UnityEngine.Object.Destroy(gameObject);
    }
}
