/*
 * Draws a handbrake texture in a fixed screen rectangle while the game is running, and calls
 * BrakeCar on the scene's VehicleControl for touches inside that rectangle.
 */
using UnityEngine;

public class Handbrake : MonoBehaviour {

	public Texture2D Handbrakes;
	Rect BrakeRect;
	VehicleControl Vc;

	// Use this for initialization
	void Start () {
		BrakeRect = new Rect (Screen.width - Utils.getX (130), Utils.getY (240), Utils.getX (Handbrakes.width), Utils.getX (Handbrakes.height));
		Vc = FindObjectOfType (typeof(VehicleControl)) as VehicleControl;
	}

	void OnGUI ()
	{
		if (!TimeController.isTimeOver && !TimeController.isGamePaused) {
			GUI.DrawTexture (BrakeRect, Handbrakes);
		} 
		
	}

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch singleTouch = Input.GetTouch (i);
			// Touch positions have their origin at the bottom left, while GUI rectangles use the
			// top left, so y is flipped before the test.
			Vector3 touchPos = new Vector3 (singleTouch.position.x, Screen.height - singleTouch.position.y);
			if (singleTouch.phase == TouchPhase.Began && BrakeRect.Contains (touchPos)) {
				Vc.BrakeCar();
			}
			if (singleTouch.phase == TouchPhase.Ended && BrakeRect.Contains (touchPos)) {
				Vc.BrakeCar();
			}
		}
	}
}
