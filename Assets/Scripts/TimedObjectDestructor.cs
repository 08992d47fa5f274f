using UnityEngine;

[System.Serializable]
/// This script destroys the object that it's attached to a certain amount of time after the scene starts.
public partial class TimedObjectDestructor : MonoBehaviour
{
	public float timeOut;
	public bool detachChildren;

	 public TimedObjectDestructor()
	{
		timeOut = 1.0f;
	}

	public  void Awake()
	{
		// Countdown starts at Awake: DestroyNow runs timeOut seconds later, 1 second by default.
		Invoke("DestroyNow", timeOut);
	}

	public virtual void DestroyNow()
	{
		// Detached children outlive the destroyed object.
		if (detachChildren)
		{
			transform.DetachChildren();
		}
		UnityEngine.Object.DestroyObject(gameObject);
	}

	public virtual void Main(){}
}
