using UnityEngine;

public class WaterfallButton : MonoBehaviour {

	public GameObject water;
	public GameObject waterfall;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Needs a collider on this object, and it only ever shows the waterfall.
	/// </summary>
	void OnMouseDown()
	{
	waterfall.SetActive(true);

	}
}
