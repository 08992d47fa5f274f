/*
 * Each frame, clamps this object's x position to between -10.8 and 0.01, leaving y and z
 * unchanged.
 */
using UnityEngine;

public class movelimiter : MonoBehaviour {
	public void Update () {
		
		if (!(this.transform.position.x <=0.01f))
		{
			// The position is copied, edited and written back, because a Transform's position
			// cannot be changed one field at a time.
			Vector3 position = this.transform.position;
			position.x =0.01f;
			this.transform.position = position;
		
		}
		if (!(this.transform.position.x >=-10.8f))
		{
			Vector3 position = this.transform.position;
			position.x =-10.8f;
			this.transform.position = position;
		
		}

	
	
	}
}
