/*
 * Runs the excavator selection screen: the left and right objects step exnumber between 1 and 4,
 * each frame shows the matching model and its lock state, and the select object loads the next
 * level only when the shown model is unlocked. Models 2 to 4 unlock by comparing the saved myCash
 * against 1000, 3000 and 5000; the cash is only read here, never deducted.
 */
using UnityEngine;

public class excavatorselectionscript : MonoBehaviour 
{
	private Ray ray;
	private RaycastHit hit;
	private int exnumber;
	public GameObject textLocked;
	public GameObject prizeObj;
	public GameObject red;
	public GameObject yellow;
	public GameObject left;
	public GameObject right;
	public GameObject three;
	public GameObject four;
	public static bool sel;
	/// <summary>
	/// Static, so the chosen model number, copied from exnumber each frame, stays readable after
	/// the next level loads; Start resets it to 1 because statics outlive scene loads.
	/// </summary>
	public static int bus = 1;
	public TextMesh prices;
	public TextMesh totalSCore;
	void Start ()
	{
		bus = 1;
			sel = false;
				exnumber = 1;
		totalSCore.text = "Total Score: "+ PlayerPrefs.GetInt ("myCash").ToString () + " $";

	}
	bool isChanged;
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyUp(KeyCode.Escape)&& Application.platform == RuntimePlatform.Android) 
		{
			// Back on Android returns to the level with the previous build index.
			Application.LoadLevel(Application.loadedLevel-1);
		}
		if (exnumber == 1) 
		{
			textLocked.SetActive(false);
			sel = true;
			prizeObj.SetActive(false);
		}
		
		else if (exnumber ==2 ) 
		{
			// With 2500 saved, model 2 shows as unlocked, while models 3 and 4 show the lock and
			// their price and set sel to false.
			if(PlayerPrefs.GetInt("myCash") >= 1000)
			{
				textLocked.SetActive(false);
				sel = true;
				prizeObj.SetActive(false);
			}
			else
			{
				textLocked.SetActive(true);
				prices.text = "Price: " + 1000 + " $";
				prizeObj.SetActive(true);
				sel = false;
			}

		}
		else if (exnumber ==3 ) 
		{
			if(PlayerPrefs.GetInt("myCash") >= 3000)
			{
				textLocked.SetActive(false);
				sel = true;
				prizeObj.SetActive(false);
			}
			else
			{
				textLocked.SetActive(true);
				prices.text = "Price: " + 3000 + " $";
				prizeObj.SetActive(true);
				sel = false;
			}
			
		}
		else if (exnumber ==4 ) 
		{
			if(PlayerPrefs.GetInt("myCash") >= 5000)
			{
				textLocked.SetActive(false);
				sel = true;
				prizeObj.SetActive(false);
			}
			else
			{
				textLocked.SetActive(true);
				prices.text = "Price: " + 5000 + " $";
				prizeObj.SetActive(true);
				sel = false;
			}
		}

		PlayerPrefs.SetInt("choice",1);
		Debug.Log ("update");
		if (exnumber == 1) 
		{
			yellow.SetActive(true);
			three.SetActive(false);
			four.SetActive(false);
			red.SetActive(false);
			bus = 1;
			Debug.Log ("left click"+ bus + "xx");
			// Only model 1 blanks the price text; for an unlocked model 2 to 4 the text keeps its
			// last value while prizeObj is hidden.
			prices.text = " ";
		} 

			else if (exnumber ==2 ) 
			{
		        	yellow.SetActive(false);
					bus = 2;
					three.SetActive(false);
					four.SetActive(false);
					red.SetActive(true);
					Debug.Log ("left click"+ bus + "yy");
		}
		else if (exnumber ==3 ) 
		{
			yellow.SetActive(false);
			bus = 3;
			three.SetActive(true);
			red.SetActive(false);
			four.SetActive(false);
			Debug.Log ("left click"+ bus + "yy");
		}
		else if (exnumber ==4 ) 
		{
			yellow.SetActive(false);
			bus = 4;
			three.SetActive(false);
			red.SetActive(false);
			four.SetActive(true);
			Debug.Log ("left click"+ bus + "yy");
		}

		// Clicks are handled after the display code, so a step shows on the next frame.
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		if (Physics.Raycast (ray, out hit) && Input.GetMouseButtonDown (0)) 
		{
			Debug.Log(hit.collider.name);
			if(hit.collider.gameObject == left)
			{
			
					Debug.Log ("left click" + bus + "");
					if(exnumber<4)
					exnumber++;
				
			}
			if(hit.collider.gameObject == right && exnumber>1)
			{

			Debug.Log ("rite click"+ bus + "");
		
				exnumber--;
			}

			if(hit.collider.name == "select" && sel)
			{
				Application.LoadLevel(Application.loadedLevel+1);
			}
		}
	}
}
