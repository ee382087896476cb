using UnityEngine;

public class PersonWalker : MonoBehaviour {
 /// <summary>
 /// Shared by every walker; Detection2 sets it during the passenger stop and clears it afterwards.
 /// </summary>
 public static	bool personWalk=false;
	// Use this for initialization
	void Start () {

		personWalk=false;
	
	}
	
	// Update is called once per frame
	void Update () {
			if(personWalk)
			{
			transform.gameObject.GetComponent<Animator>().enabled=true;
			// Moves 0.005 units per frame, so speed follows frame rate: about 0.3 units a second
			// at 60 fps.
			transform.Translate(Vector3.forward* 0.005f);
			}else if(!personWalk)
			{
				transform.gameObject.GetComponent<Animator>().enabled=false;

			}
		}

	
}
