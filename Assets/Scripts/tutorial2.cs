/*
 * On start, activates tpg1, spawns a copy of ffb and shows the gui texture.
 */
using System;
using UnityEngine;


[Serializable]
public class tutorial2 : MonoBehaviour {
    public GameObject tpg1;
    public GUITexture gui;
    public GameObject ffb;

    public virtual void Start() {
        tpg1.active = true;
        Instantiate(ffb);
        gui.enabled = true;
    }
}
