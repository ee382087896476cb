/*
 * Turns touches on two on-screen arrow buttons into a steering value, SteeringEular, which ramps
 * by 0.1 per frame while a button is held and returns to 0 on release. Update tests touches
 * against the rectangles that OnGUI last computed when drawing the buttons.
 */
using UnityEngine;

public class RotateArrow : MonoBehaviour 
{

	public Texture2D lefttex;
	public Texture2D Right;
	Rect LeftRect;
	Rect RightRect;

	bool left;
	bool right;
	/// <summary>
	/// Static, so other scripts can read it without a component reference.
	/// </summary>
	public static float SteeringEular;
	float Steeringtemp;
	// Use this for initialization
	void Start () 
	{
		SteeringEular = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		for (int i = 0; i < Input.touchCount; i++) {
			Touch singleTouch = Input.GetTouch (i);
			Vector3 touchPos = new Vector3 (singleTouch.position.x, Screen.height - singleTouch.position.y);
			if (singleTouch.phase == TouchPhase.Began) {
				if (LeftRect.Contains (touchPos)) {
					right = true;
					left = false;
				}
				if (RightRect.Contains (touchPos)) {
					left = true;
					right = false;
				}

			}
			if (singleTouch.phase == TouchPhase.Ended) {
				if (LeftRect.Contains (touchPos)) {
					
					right = false;
					Steeringtemp = 0;
					SteeringEular = 0;
				}
				if (RightRect.Contains (touchPos)) {
					
					left = false;
					Steeringtemp = 0;
					SteeringEular = 0;
				}
			}
		}
		// Holding left adds 0.1 per frame (0, 0.1, 0.2 and so on) and stops once the value passes
		// 1; holding right subtracts until it is at or below -1.
		if (left && Steeringtemp <= 1) {
			Steeringtemp += 0.1f;
			SteeringEular = Steeringtemp;
		}
		if (right && Steeringtemp > -1) {
			Steeringtemp -= 0.1f;
			SteeringEular = Steeringtemp;
		}
	}

	void OnGUI ()
	{
		if (!TimeController.isTimeOver && !TimeController.isGamePaused) 
		{
			LeftRect = new Rect (Screen.width - Utils.getX (780), Screen.height - Utils.getY (150), lefttex.width + 100, lefttex.height + 100);
			GUI.DrawTexture (LeftRect, lefttex);
			RightRect = new Rect (Screen.width - Utils.getX (650), Screen.height - Utils.getY (150), Right.width + 100, Right.height + 100);

			GUI.DrawTexture (RightRect, Right);
		}
	}
	
}
