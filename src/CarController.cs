using UnityEngine;

/// <summary>
/// Drives its vehicle forward and turns it by RotateArrow.SteeringEular; the vehicle stands still
/// while its Rigidbody is kinematic or the brake is on.
/// </summary>
public class CarController : MonoBehaviour
{
	public float speed = 10;
	public float turnSpeed = 60;
	protected bool braked;

	void FixedUpdate ()
	{
		if (braked || rigidbody.isKinematic)
		{
			return;
		}
		transform.Rotate (0, RotateArrow.SteeringEular * turnSpeed * Time.deltaTime, 0);
		transform.Translate (Vector3.forward * speed * Time.deltaTime);
	}

	/// <summary>
	/// Called when this vehicle takes control: the brake is released.
	/// </summary>
	public void Default ()
	{
		braked = false;
	}

	// Sent by VehicleController.ApplyBreaks.
	void ApplyBreaks ()
	{
		braked = true;
	}
}
