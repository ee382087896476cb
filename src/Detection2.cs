/*
 * Drives the level's end states from the vehicle's physics events. Entering the Parking2 trigger
 * parks the vehicle and runs personWalk, which hands control back after five seconds. Entering
 * Parking3, or hitting a cube-tagged object, runs fire, which shows the success dialog, pays cash
 * and freezes time. Any other collision not tagged ground, Street, cube, sss or parkref costs one
 * life, and losing the last life starts levelfail. Coordination with other scripts goes through
 * the static flags PersonWalker.personWalk, TargetPod.arrowTar and TimeController.isGamePaused.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class Detection2 : MonoBehaviour
{
	public static bool isSecondaryActive=false;
	public TextMesh tmCash;
	RaycastHit hit;
	public GameObject personss;
	public GameObject finalPoint;
	public GameObject firstperson;
	public GameObject arrow2;
	public GameObject parking;
	public GameObject parkingRef;
	private bool parked;
	public Camera cam;
	SmoothFollow smoothFollowScript;
	public GameObject[] jalnotraLife;
	int levels;
	public Transform pivot;
	public Transform water;
	public Transform waterfall;
	public GameObject plane;
    public static bool person1;
    public static bool person2;
	public int lifeCount;
	/// <summary>
	/// Set on the first counted hit and cleared by OnCollisionExit from any non-ground object, so
	/// further hits cost nothing until such a contact ends.
	/// </summary>
	bool isCollided;
	public AudioClip failSound;
    bool failStarted=false;
	public Texture overlayTexture;
	GameObject xx;
	int life=150;
	int valuefarm;
	bool cashAwarded;

	void Start()
	{   

	    person1 = false;
	    person2 = false;
        // PlayerPrefs.GetInt returns 0 when myCash was never saved, so a new player sees "0 $".
        tmCash.text = PlayerPrefs.GetInt("myCash").ToString()+" $";
	    plane = GameObject.FindWithTag("plane");
		cam=GameObject.FindWithTag("MainCamera").camera;
		levels=Application.loadedLevel;
        failStarted = false;
		smoothFollowScript=transform.gameObject.GetComponent("SmoothFollow")as SmoothFollow;	
		cashAwarded=false;
	}
	void Update()
	{
		  
		
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.collider.name=="Parking2")
		{
			// Destroying the trigger first means the parking sequence can start only once.
			Destroy(col.collider.gameObject);
			// Keeps the current height and copies only x and z from parkingRef, so the vehicle
			// lands on its spot without sinking or lifting.
			transform.position =new Vector3(parkingRef.transform.position.x,transform.position.y,parkingRef.transform.position.z);
			transform.rigidbody.isKinematic=true;
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
			StartCoroutine("personWalk");		
			// PersonWalker objects animate and move forward while this static flag is true;
			// personWalk clears it after five seconds.
			PersonWalker.personWalk=true;
		}
		if(col.collider.name=="Parking3")
		{
			transform.rigidbody.isKinematic=true;
			StartCoroutine("fire");



		}

	}
	void OnTriggerExit(Collider col)
	{

	}
	IEnumerator personWalk()
	{   
		yield return new WaitForSeconds(5);
		finalPoint.SetActive(true);
		PersonWalker.personWalk=false;
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
		firstperson.SetActive(false);
		// Turning kinematic off returns the vehicle to physics, undoing the lock set on entering
		// Parking2.
		transform.rigidbody.isKinematic=false;
        person1 = false;
		TargetPod.arrowTar=true;

	}


	void OnCollisionEnter(Collision col)
	{
		if(col.collider.tag=="cube")
		{
			col.collider.gameObject.GetComponent<CharterScript>().enabled=false;
			Debug.Log("force add");
			StartCoroutine("fire");

		}
		if(col.collider.tag!="ground" && col.collider.tag!="Street" && col.collider.tag!="cube" && col.collider.tag!="sss" && col.collider.tag!="parkref")
		{
			if(!isCollided){
				life--;
			Debug.Log("Bus Takra with Cone "+life);
			transform.audio.Play();
			
			// lifeCount must stay between 1 and jalnotraLife.Length; the icon at lifeCount-1 is
			// hidden.
			jalnotraLife[lifeCount-1].SetActive(false);
				
				// lifeCount never goes below 1; the hit that would do so starts levelfail instead, once (failStarted).
				if(lifeCount>1)
				lifeCount--;
				else if(!failStarted)
				{
				failStarted=true;
				StartCoroutine("levelfail");	
				}
			
			isCollided = true;	
			}
				
		}
		if(col.collider.name=="cone"){
			Debug.Log("Bus Takra with Cone");
		
		}
	}
	void OnCollisionExit(Collision col)
	{
		if(col.collider.tag!="ground")
		{
			isCollided = false;
		}
	}

	IEnumerator levelfail()
	{
		yield return new WaitForSeconds(1);		
		cam.GetComponent<GameDialogs>().Dia_Failed();
		rigidbody.isKinematic=true;
		AdMob.showInterstitial();
		audio.PlayOneShot(failSound);
        transform.GetComponent<VehicleControl>().enabled = false;
        transform.GetComponent<Handbrake>().enabled = false;
        transform.GetComponent<RotateArrow>().enabled = false;
    	}

	IEnumerator fire()
	{
		// WaitForSeconds counts scaled time, so this one-second wait does not end while
		// Time.timeScale is 0.
		yield return new WaitForSeconds(1);				
		AdMob.showInterstitial();
       GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Success();
       // cashAwarded makes the 100 cash award happen once, even if fire starts from both Parking3 and a cube
       // hit.
       if(!cashAwarded){
		PlayerPrefs.SetInt("myCash",PlayerPrefs.GetInt("myCash")+100);	
		tmCash.text=PlayerPrefs.GetInt("myCash").ToString()+" $";
	
        transform.GetComponent<VehicleControl>().enabled = false;
        transform.GetComponent<Handbrake>().enabled = false;
        transform.GetComponent<RotateArrow>().enabled = false;
        cashAwarded=true;
		}

		TimeController.isGamePaused=true;
		// Freezing time stops physics, and isGamePaused also halts TimeController's countdown.
		Time.timeScale = 0f;
	
	

	}
}
