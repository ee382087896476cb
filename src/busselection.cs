/*
 * Each frame, activates exactly one of four objects to match excavatorselectionscript.bus, with 1
 * through 4 in field order, and deactivates the other three.
 */
using UnityEngine;

public class busselection : MonoBehaviour {
	public GameObject blueR;
	public GameObject RedR;
	public GameObject WhiteR;
	public GameObject GreenR;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Any value outside 1 to 4 matches no branch and leaves the objects as they were.
		if(excavatorselectionscript.bus  == 1)
		{
			blueR.SetActive(true);
			RedR.SetActive(false);
			WhiteR.SetActive(false);
			GreenR.SetActive(false);
		}

		else if(excavatorselectionscript.bus  == 2)
		{
			blueR.SetActive(false);
			RedR.SetActive(true);
			WhiteR.SetActive(false);
			GreenR.SetActive(false);

		}

		else if(excavatorselectionscript.bus  == 3)
		{
			blueR.SetActive(false);
			RedR.SetActive(false);
			WhiteR.SetActive(true);
			GreenR.SetActive(false);

		}

		 else if(excavatorselectionscript.bus  == 4)
		{
			blueR.SetActive(false);
			RedR.SetActive(false);
			WhiteR.SetActive(false);
			GreenR.SetActive(true);

		}
	}
}
