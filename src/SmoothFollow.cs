using UnityEngine;

/// <summary>
/// The main camera's follow script: keeps the camera behind and above its target, looking at it.
/// The messages sent up from the main camera change the target.
/// </summary>
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public Transform person;
	public Transform dumper;
	public float distance = 10;
	public float height = 5;
	Transform vehicle;

	void Start ()
	{
		vehicle = target;
	}

	void LateUpdate ()
	{
		if (!target)
		{
			return;
		}
		transform.position = target.position - target.forward * distance + new Vector3 (0, height, 0);
		transform.LookAt (target);
	}

	// Detection2, the passenger stop: follows the walking passenger.
	void SetTar ()
	{
		target = person;
	}

	// Detection2, after the stop: back on the vehicle.
	void SetTar2 ()
	{
		target = vehicle;
	}

	// excavatormovement, once the dumper is filled: follows the dumper.
	void ChangeTarget ()
	{
		target = dumper;
	}
}
