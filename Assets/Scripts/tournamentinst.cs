/*
 * On start, spawns tournament unless "tournament controller(Clone)" exists; otherwise this object
 * destroys itself.
 */
using System;
using UnityEngine;


[Serializable]
public class tournamentinst : MonoBehaviour {
    public GameObject tournament;

    public virtual void Start() {
        if (!GameObject.Find("tournament controller(Clone)")) Instantiate(tournament); else UnityEngine.Object.Destroy(gameObject);
    }
}
