/*
 * On start, slows game time to one fifth of normal speed.
 */
using System;
using UnityEngine;


[Serializable]
public class timechange : MonoBehaviour {
    public virtual void Start() => Time.timeScale = 0.2f;
}
