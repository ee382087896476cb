using UnityEngine;

public class Arrow : MonoBehaviour 
{

	public Transform arrow;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.LookAt (arrow);
	}
}
