/*
 * Each frame spawns roundsys unless "3round(Clone)" exists; then this object destroys itself.
 */
using System;
using UnityEngine;


[Serializable]
public class threeinst : MonoBehaviour {
    public GameObject roundsys;

    public virtual void Update() {
        if (!GameObject.Find("3round(Clone)")) Instantiate(roundsys); else UnityEngine.Object.Destroy(gameObject);
    }
}
