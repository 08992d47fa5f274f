/*
 * Each frame, clamps this object's x position to between mxpos and 0.01; movelimit can change
 * mxpos at runtime.
 */
using UnityEngine;

public class movelimiter2 : MonoBehaviour {

	/// <summary>
	/// This is the lower x bound. With the default, x = -5 is moved to -3.63.
	/// </summary>
	public float mxpos = -3.63f;
	
	public void Update () {
		
		if (!(this.transform.position.x <=0.01f))
		{
			Vector3 position = this.transform.position;
			position.x=0.01f;
			this.transform.position = position;
		
		}
		// This check runs second, so if mxpos is above 0.01, x ends at mxpos.
		if (!(this.transform.position.x >=mxpos))
		{
			Vector3 position = this.transform.position;
			position.x=mxpos;
			this.transform.position = position;
		
		}

	
	
	}
}
