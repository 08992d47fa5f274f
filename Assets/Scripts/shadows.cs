/*
 * Destroys this object at start when the saved "Shadows" setting is 0 or unset.
 */
using System;
using UnityEngine;


[Serializable]
public class shadows : MonoBehaviour {
    public virtual void Start() {
        if (PlayerPrefs.GetInt("Shadows") == 0) UnityEngine.Object.Destroy(this.gameObject);
    }
}
