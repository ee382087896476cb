/*
 * Assigns SurfaceTexture as this object's material main texture once at start.
 */
using UnityEngine;

public class planetexture : MonoBehaviour
{
	public Texture SurfaceTexture;
	// Use this for initialization
	void Start ()
	{
		gameObject.renderer.material.mainTexture = SurfaceTexture;
	}
	void Update ()
	{

	}
}
