using UnityEngine;

[System.Serializable]
/// Makes the camera follow the target on the X and Z axes,  
/// while the Y coordinate of the camera is damped towards a height  
/// that grows with the distance between the player and the opponent.
/// Differs from the main script in that works as an arcade cam,  
/// that is when there is no opponent the height stays put,  
/// helpful for the battle menu for example.
public partial class SmoothFollowArcade : MonoBehaviour
{
	public Transform target;
	private Transform tr;
	// Set by nothing here: the scene gives it the opponent.
	public Transform targetpos;
	private Transform playerpos;
	public int state;
	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;
	public float wantedHeight;
	private float rdistance;
	private int tilt;

	public  SmoothFollowArcade()
	{
		state = 1;
		distance = 10.0f;
		height = 5.0f;
		heightDamping = 2.0f;
		rotationDamping = 3.0f;
		wantedHeight = 3.2f;
	}

	public  void Start()
	{
		tr = transform;
		playerpos = GameObject.Find("knight dranzer").transform;
		tilt = 1;
		Quaternion rotation = tr.rotation;
		rotation.x = 0.76f;
		tr.rotation = rotation;
		rotation = tr.rotation;
		rotation.z = 0;
		tr.rotation = rotation;
		rotation = tr.rotation;
		rotation.y = 0;
		tr.rotation = rotation;
	}

	public  void LateUpdate()
	{
		// At 60 fps the factor is 2/60, closing about 3% of the height gap per frame.
		var currentHeight = tr.position.y;
		// Damp the height
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// x follows the target exactly and z stays tilt units behind it; only y is damped.
		tr.position = target.position;
		Vector3 position = tr.position;
		position.z = target.position.z - tilt;
		tr.position = position;
		// Set the height of the camera
		position = tr.position;
		position.y = currentHeight;
		tr.position = position;
	}

	public virtual void checkstate()
	{
		// With no opponent, wantedHeight keeps its last value, so the camera height holds still.
		if (targetpos)
		{
			// Squared distance 9 gives height 9/4.5 + 2 = 4.
			rdistance = (playerpos.position - targetpos.position).sqrMagnitude;
			height = (rdistance / 4.5f) + 2;
			wantedHeight = target.position.y + height;
		}
	}

	public virtual void checkstart()
	{
		wantedHeight = 3.2f;
	}

	public virtual void Main()
	{
		// Height tracking starts after 5.5 s and refreshes every 0.15 s.
		InvokeRepeating("checkstate", 5.5f, 0.15f);
		Invoke("checkstart", 0);
	}
}
