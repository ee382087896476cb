using UnityEngine;

public class AudioLoopPlayer : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!this.audio.isPlaying)
		this.audio.Play ();
	}
}
