using UnityEngine;

public class TargetPod : MonoBehaviour {
	public GameObject arrowTarget;
	public GameObject arrowTarget2;
	public static bool arrowTar=false;

	// Use this for initialization
	void Start () {
		// Reset because the static flag survives scene loads.
		arrowTar=false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Points at arrowTarget until Detection2 sets arrowTar after the passenger stop, then at
		// arrowTarget2.
		if(!arrowTar)
		{
			transform.LookAt(arrowTarget.transform);
		}
		else if(arrowTar)
		{
			transform.LookAt(arrowTarget2.transform);

		}
	}
	
}
