using UnityEngine;

public class AudioLoopPlayer : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		this.audio.Play ();
	}
}
