/*
 * On Awake, gives the MeshFilter and MeshCollider the same part mesh, so the drawn shape matches
 * collisions.
 */
using System;
using UnityEngine;


[Serializable]
public class stadiummesh : MonoBehaviour {
    public Mesh part;

    public virtual void Awake() {
        MeshFilter meshFilter = this.gameObject.GetComponent(typeof(MeshFilter)) as MeshFilter;
        MeshCollider meshCollider = this.gameObject.GetComponent(typeof(MeshCollider)) as MeshCollider;
        // Both components must already be on the object.
        meshFilter.mesh = part;
        meshCollider.sharedMesh = part;
    }
}
