/*
 * Each frame, turns tr so its forward axis points at target.
 */
using UnityEngine;

public class lookat : MonoBehaviour {
	public Transform target;
	public Transform tr;

	public void Update () {
		tr.LookAt(target);
	}
}
