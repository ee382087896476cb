/*
 * Chooses which excavator object stays active and can hand driving over to the dumper. The
 * excavator at the saved choice index stays active, and every other entry is deactivated at Start.
 * ChangeCar disables the other entries' CarController and Rotation, then releases the dumper's
 * kinematic lock and enables its controls.
 */
using UnityEngine;

public class VehicleController : MonoBehaviour
{
	public GameObject excavator1;
	public GameObject excavator2; 
	public GameObject dumper;
	public GameObject[] excavators;
	// Use this for initialization
	void Start()
	{   
		ActiveExc();
		GetComponent<AudioListener>().enabled=true;
	}
	
	
	public void ActiveExc()
	{
		for (int i = 0; i < excavators.Length; i++)
		{
			// GetInt returns 0 when no choice was saved, so in that case the first excavator stays
			// active.
			if(i != PlayerPrefs.GetInt("choice")){
				excavators[i].SetActive(false);
			}
		}
	}
	
	
	// Update is called once per frame
	void Update()
	{ 

	}
	
	public void ChangeCar()
	{   
		for (int i = 0; i < excavators.Length; i++)
		{
			if(i != PlayerPrefs.GetInt("choice")){
				excavators[i].GetComponent<CarController>().enabled=false;
				excavators[i].GetComponent<Rotation>().enabled=false;
			}
		}
		dumper.rigidbody.isKinematic=false;
		dumper.GetComponent<CarController>().enabled=true;
		dumper.GetComponent<CarController>().Default();
		dumper.GetComponent<Rotation>().enabled=true;
		
		
	}
	
	public void ApplyBreaks(bool a)
	{   excavator1.SendMessage("ApplyBreaks");
		dumper.SendMessage("ApplyBreaks");
	}
	
	
}
