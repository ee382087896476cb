using UnityEngine;

public class rotationexcavator : MonoBehaviour
{

	// Use this for initialization
	void Start () 
	{

	}

	void Update ()
	{
		transform.Rotate (0, 20 * Time.deltaTime ,0);
	}
}
