/*
 * Runs the excavator's dig cycle: a click on the joystick sprite plays the dig animation, starts a
 * body swing driven by yamount, and counts the pick. When the animation ends, SwitchVehicle either
 * asks for another fill or, once the level's pick count is reached, hands control to the dumper
 * through the main camera. isJoyStickPressed blocks new clicks until then.
 */
using UnityEngine;
using System.Collections;

public class excavatormovement : MonoBehaviour
{
	public GameObject dumperArrow;
	private bool status;
	private bool isjoystickup;
	private float yamount;
	RaycastHit hit;
	RaycastHit hit2;
	public Camera hcamera;
	private Ray ray;
	public GameObject excavatorinsand;
	public GameObject sandindumper;
	public GameObject excavatorbody;
	public GameObject joystick;
	public GameObject sandpar;
	public Sprite joyForward;
	public Sprite joyReverse;
	public GameObject fillAgainTextMesh;
	private Vector3 fillAgainTextMeshPos;
	public int howManyTimesPick;
	private int Counter;
	private bool dumped;
	private bool isJoyStickPressed;
	/// <summary>
	/// Required picks for each level index: levels 0 to 2 need 0 and levels 3 to 17 need 1, and any
	/// higher index throws in Start.
	/// </summary>
	private int [] pictimeCal = new int [] { 0,0,0,1,1,1,1,1,1,1,1,1,1,1,1,1,1,1};

	void Start ()
	{
		if (sandpar)
		{
			sandpar.SetActive(false);
		}
		howManyTimesPick = pictimeCal[Application.loadedLevel];
		fillAgainTextMeshPos = fillAgainTextMesh.transform.localPosition;
		yamount = 0;
		isjoystickup = true;
		dumped = false;
	}

	void Update ()
	{
		// Each frame of the swing adds 0.005 to yamount and rotates the body by yamount degrees,
		// so the swing speeds up; it ends on the frame where yamount passes 0.69, about 139 frames
		// in.
		if (status&& yamount<=0.7f) 
		{
			excavatorinsand.SetActive(true);
			yamount +=0.005f;
			if(yamount>0.69)
			{
				// A Counter above 1 means a later pick, which grows the dumper's sand by 0.5 in y
				// once per pick.
				if (Counter>1 && !dumped)
				{
					sandindumper.transform.localScale = new Vector3 (sandindumper.transform.localScale.x, sandindumper.transform.localScale.y +.5f, sandindumper.transform.localScale.z);
					dumped =true;
				}
				Debug.Log(yamount);
				status = false;
				excavatorinsand.SetActive(false);
				sandindumper.SetActive(true);
			}
			excavatorbody.transform.Rotate(0, yamount, 0);
		}
		
		if (!status&& yamount >= 0) 
		{
			yamount = yamount-0.005f;
			excavatorbody.transform.Rotate(0,-yamount, 0);
		}

		ray = hcamera.ScreenPointToRay (Input.mousePosition);

		if (Physics.Raycast (ray, out hit) && Input.GetMouseButtonDown (0)&& hit.collider.gameObject == joystick&& !isJoyStickPressed) {
			fillAgainTextMesh.transform.localPosition = fillAgainTextMeshPos;
			fillAgainTextMesh.SetActive(false);
			Debug.Log("new " + hit.collider.gameObject.name);
			status = !status;	
			hit.collider.gameObject.GetComponent<SpriteRenderer>().sprite = joyReverse;
			
			isjoystickup = !isjoystickup;
			isJoyStickPressed = true;
			animation.Play("Take 001");
			Counter++;
			StartCoroutine("SwitchVehicle", animation["Take 001"].length);
		}
	}

	IEnumerator SwitchVehicle(float t)
	{
		yield return new WaitForSeconds(t);
		isJoyStickPressed = false;
		joystick.GetComponent<SpriteRenderer>().sprite = joyForward;
		if (Counter == howManyTimesPick) {
			dumperArrow.SetActive(true);
			joystick.SetActive(false);
			GameObject.FindWithTag ("MainCamera").SendMessageUpwards ("ChangeTarget");
			GameObject.FindWithTag ("MainCamera").GetComponent<VehicleController> ().ChangeCar ();
			Debug.Log ("Car Change");
			dumped = true;
		}
		else
		{
			fillAgainTextMesh.SetActive(true);
			dumped = false;
		}
	}
}
