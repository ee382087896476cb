using UnityEngine;

/// <summary>
/// Turned on and off on the vehicles by VehicleController.
/// </summary>
public class Rotation : MonoBehaviour
{
}
