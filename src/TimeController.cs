/*
 * Counts down the level's time limit and handles pause and back input each frame. The limit comes
 * from a per-scene table. The countdown stops while isGamePaused is set, and when it drops below
 * zero the times-up dialog shows once and Time.timeScale is set to 0. Tapping the object
 * buttonPaused, found by a raycast from the mouse position, opens the pause dialog.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Timers;

public class TimeController : MonoBehaviour {

	public GameObject excavator1;
	public GameObject dumper;
	public TextMesh timeTM;
	public float timeToCompleteLevel;
	public static bool isTimeOver;
	public static bool isGamePaused;
	public GameObject buttonPaused;
	public Camera cam;
	RaycastHit hit;
	Ray ray;
	private bool checkIt;
	int[] timeToCompleteLevels = {150,150,150,150,150,130,130,130,100,100,100,100,90,90,80,80,80,80,80,60,60,60,60}; 
	// Use this for initialization
	void Start () {
	// Indexed by scene build index, so scene 5 gets 130 seconds; the table covers indices 0 to 22.
	timeToCompleteLevel  = timeToCompleteLevels[Application.loadedLevel];
		checkIt = false;
	isTimeOver=false;
	isGamePaused=false;
		 
	}
	
	// Update is called once per frame
	void Update ()
	{
	
		if(Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			Application.LoadLevel(0);
		}

		ray = cam.ScreenPointToRay(Input.mousePosition);
		if(Input.GetMouseButtonDown(0))
		{
			if (Physics.Raycast(ray,out hit))
			{
				if(hit.collider.gameObject == buttonPaused)
				{
					GetComponent<GameDialogs>().Dia_Paused(true);
					 isGamePaused=true;
					AdNetwork.showChartboost("Default");
					Time.timeScale=0.0f;
				}
			}
		}

		if((timeToCompleteLevel >= 0) && !isGamePaused)
		{
			timeToCompleteLevel -= Time.deltaTime;
				}
		if((timeToCompleteLevel < 0) && !isTimeOver)
		{
			
			GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();
			isTimeOver=true;
			Time.timeScale=0f;
			AdMob.showInterstitial();
		}
		
		
		// The int cast truncates toward zero, so both 0.7 and -0.4 display as 0.
		timeTM.text=((int) timeToCompleteLevel).ToString();
		
	}
	
	IEnumerator Delay(float t)
	{
		yield return new WaitForSeconds(t);
		
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_TimesUp();

	}
}
