using UnityEngine;

[System.Serializable]
/// The camera smoothly looks at the target,  
/// won't look at it when the player is rolling the camera  
/// using the mouse, so that the player can look around.
public partial class SmoothLookAt : MonoBehaviour
{
	public Transform target;
	public float damping;
	public bool smooth;

	 public SmoothLookAt()
	{
		damping = 6.0f;
		smooth = true;
	}

	public  void LateUpdate()
	{
		// Holding the left mouse button suspends tracking and leaves the view to the mouse.
		if (target && !Input.GetMouseButton(0))
		{
			if (smooth)
			{
				var lookPosition = target.position - transform.position;
				var rotation = Quaternion.LookRotation(lookPosition);
				// At 60 fps the factor 6/60 turns 10% of the remaining angle each frame.
				transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
				// Look at and dampen the rotation
			}
			else
			{
				// Just lookat
				transform.LookAt(target);
			}
		}
	}

	public  void Start()
	{
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}

	public virtual void Main(){}
}
