/*
 * When limit() is called, it copies pos into the linked movelimiter2's lower x bound.
 */
using UnityEngine;

public class movelimit : MonoBehaviour {


	public float pos;
	
	public movelimiter2 movelimiter;


	public void limit () {
		this.movelimiter.mxpos = pos;
	}
}
