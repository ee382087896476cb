using UnityEngine;

public class rotateblade : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	void FixedUpdate ()
	 {
		transform.Rotate (0,5,0 );
	}
}
