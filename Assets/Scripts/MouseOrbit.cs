/*
 * Orbits this object around the target while the left mouse button is held. Start seeds the yaw
 * and pitch from the current rotation, and LateUpdate adds mouse movement to them and places the
 * object at the orbit distance.
 */
using UnityEngine;

[System.Serializable]
/// Orbits the camera around a target using the mouse, but only when the  
/// mouse is held down..
public partial class MouseOrbit : MonoBehaviour
{
	public Transform target;
	public float distance;
	public float xSpeed;
	public float ySpeed;
	public int yMinLimit;
	public int yMaxLimit;
	private float x;
	private float y;

	 public MouseOrbit()
	{
		distance = 10f;
		xSpeed = 250f;
		ySpeed = 120f;
		yMinLimit = - 20;
		yMaxLimit = 80;
	}

	public  void Start()
	{
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;
		if (rigidbody)
		{
			rigidbody.freezeRotation = true;
		}
	}

	public  void LateUpdate()
	{
		if (Input.GetMouseButton(0) && target)
		{
			x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
			y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
			// Only the pitch is limited, so yaw can spin freely.
			y = ClampAngle(y, yMinLimit, yMaxLimit);
			var rotation = Quaternion.Euler(y, x, 0);
			var position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
			transform.rotation = rotation;
			transform.position = position;
		}
	}

	public static float ClampAngle(float angle, float min, float max)
	{
		// Shifts the angle by 360 once, then clamps it: -370 becomes -10, which stays inside -20
		// to 80.
		if (angle < - 360F)
		{
			angle += 360F;
		}
		if (angle > 360F)
		{
			angle -= 360F;
		}
		return Mathf.Clamp (angle, min, max);
	}

	public virtual void Main(){}
}
