using UnityEngine;

public class MoreAppsButton : MonoBehaviour
{

	// Use this for initialization
	void Start () 
	{

	}



	private void OnMouseDown()
	{
		AdNetwork.moreAppsLink();

	}



}
