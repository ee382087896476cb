using UnityEngine;

/// <summary>
/// On a "cube"; Detection2 turns it off when the bus hits the cube.
/// </summary>
public class CharterScript : MonoBehaviour
{
}
