using UnityEngine;

/// <summary>
/// The bus's driving: CarController's, with the handbrake that Handbrake toggles.
/// </summary>
public class VehicleControl : CarController
{
	/// <summary>
	/// Called when a touch on the handbrake begins, and again when it ends.
	/// </summary>
	public void BrakeCar ()
	{
		braked = !braked;
	}
}
