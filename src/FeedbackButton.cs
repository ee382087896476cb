using UnityEngine;

public class FeedbackButton : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{

	}

	private void OnMouseDown()
	{
		AdNetwork.SendFeedbackMail();
	}


}
