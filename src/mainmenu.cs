/*
 * Drives the main menu: Start loads the ad networks, shows a Heyzap interstitial and, on Android,
 * builds a native exit dialog through Java. Update routes clicks by the hit collider's name to
 * play, more apps, feedback and exit, and opens the exit dialog on Android Back.
 */
using UnityEngine;
using System.Collections;

public class mainmenu : MonoBehaviour
{
	private Ray ray;
	private RaycastHit hit;
	public GameObject dialogexit;
	public GameObject fb;
	public GameObject exit;
	public GameObject play;
	public GameObject moreapps;
	public GameObject yes;
	public GameObject no;

	AndroidJavaClass exitClass;
	/// <summary>
	/// Set only on Android in Start; the Back handler relies on the same platform check, and the
	/// exit button checks for null.
	/// </summary>
	AndroidJavaObject exitClassObject;

	void Start ()
	{
		AdNetworkID_Android.LoadAdNetworks();
		HeyzapAds.start(AdNetworkID_Android.HEYZAP_PUBLISHER_ID,  0 );
		HZInterstitialAd.fetch( "default" );
		HZInterstitialAd.show( "default" );
		if (Application.platform == RuntimePlatform.Android) 
		{
			AdNetworkID_Android.LoadAdNetworks();
			exitClass = new AndroidJavaClass ("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic <AndroidJavaObject> ("instance");
			exitClassObject.Call ("CreateExitDialog");
			
		}
	}
	
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape)&& Application.platform == RuntimePlatform.Android) 
		{
			AdMob.showInterstitial();
			exitClassObject.Call ("ShowExitDialog");
		}

		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit) && Input.GetMouseButtonDown (0)) {
			
			Debug.Log (hit.collider.name);
			if(hit.collider.name == "play")
			{
				// The sprite is greyed as press feedback, and changecolor restores it to white
				// after 0.2 seconds.
				hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.gray;
				StartCoroutine(changecolor(hit.collider.gameObject));
				// Loads the level at build index 2, whatever the current level is.
				Application.LoadLevel(2);
			}
			
			if(hit.collider.name == "moreapps" || hit.collider.gameObject == moreapps)
			{
				Debug.Log("more");
				AdNetwork.moreAppsLink();
			}
			if(hit.collider.name == "feedback")
			{
				Debug.Log("more2");
				AdNetwork.SendFeedbackMail();
			}
			if(hit.collider.name == "exit")			
			{
				hit.collider.gameObject.GetComponent<SpriteRenderer>().color = Color.gray;
				StartCoroutine(changecolor(hit.collider.gameObject));

				if (exitClassObject != null)
				exitClassObject.Call ("ShowExitDialog");
			}
		}
		
	}

	IEnumerator changecolor(GameObject gob)
	{
		yield return new WaitForSeconds(0.2f);
		gob.GetComponent<SpriteRenderer>().color = Color.white;
		
	}
}
