/*
 * Drives each level through text commands to the host program, then checks what the scenes show,
 * print and store. Each test inherits from Play, which clears saved preferences and captures
 * console output, so Printed counts only lines written during that test. Find, Text and Faces look
 * up scene objects by name. Clicks and touches are pixel positions on the 800 by 480 screen that
 * J13 restores, and waits advance game time in seconds. The loads and the asserted level indices
 * show level 0 as the main menu, 2 as vehicle selection, 3 as the bus level and 4 as the excavator
 * level.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of shared/JOBS.md, played from the host program's commands.
public class JobTests : Play
{
	[Fact]
	public void J1_MainMenuLoadsAdsAndStartsPlay ()
	{
		// Loading the menu shows exactly one interstitial and builds the exit dialog before any
		// input arrives.
		Do ("load 0", "wait 0.1");
		Assert.Equal (1, Printed ("HZInterstitialAd: default shown"));
		Assert.Equal (1, Printed ("CreateExitDialog"));
		// The three centre clicks hit more apps, feedback and exit, in that order, and the exit
		// button turns gray while its dialog shows.
		Do ("click 400 220", "click 400 140", "click 400 60");
		Assert.Equal (1, Printed ("more apps link opened"));
		Assert.Equal (1, Printed ("feedback mail opened"));
		Assert.Equal (Color.gray, Find ("exit").GetComponent<SpriteRenderer> ().color);
		Assert.Equal (1, Printed ("ShowExitDialog"));
		// Back on the menu shows a further interstitial and opens the exit dialog a second time,
		// so ShowExitDialog is counted twice.
		Do ("back");
		Assert.Equal (1, Printed ("interstitial shown"));
		Assert.Equal (2, Printed ("ShowExitDialog"));
		// The play button is looked up before the click, because the click loads level 2 and the
		// check still needs its renderer.
		GameObject play = Find ("play");
		Do ("click 400 300");
		Assert.Equal (Color.gray, play.GetComponent<SpriteRenderer> ().color);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void J2_MenuButtonsReachAdNetworkAndPlay ()
	{
		// The bottom corners of the menu reach the same two links as the centre buttons in J1.
		Do ("load 0", "click 80 440", "click 720 440");
		Assert.Equal (1, Printed ("more apps link opened"));
		Assert.Equal (1, Printed ("feedback mail opened"));
		Find ("MainButtons").GetComponent<MainButtons> ().Btn_Play ();
		Do ("wait 0.01");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void J3_SelectionLocksAndSelectsVehicles ()
	{
		// With 1500 cash, two steps left reach vehicle three, whose 3000 price keeps it locked and
		// shows the lock and the price.
		PlayerPrefs.SetInt ("myCash", 1500);
		Do ("load 2", "click 60 240", "click 60 240", "wait 0.1");
		Assert.Equal ("Total Score: 1500 $", Text ("total"));
		Assert.True (Find ("three").activeSelf);
		Assert.True (Find ("locked").activeSelf);
		Assert.Equal ("Price: 3000 $", Text ("price"));
		// Selecting a locked vehicle does not start play, so back then lands on level 1 instead of
		// level 3.
		Do ("click 400 40", "back");
		Assert.Equal (1, Application.loadedLevel);
		// One step left reaches an unlocked vehicle, so select loads level 3 with only the RedR
		// model of the four active.
		Do ("load 2", "click 60 240", "wait 0.1", "click 400 40", "wait 0.1");
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (new[] { "RedR" }, new[] { "blueR", "RedR", "WhiteR", "GreenR" }.Where (n => Find (n).activeSelf));
	}

	[Fact]
	public void J4_PassengerStop ()
	{
		Do ("load 3");
		GameObject bus = Find ("bus"), passenger = Find ("passenger");
		SmoothFollow follow = Find ("Main Camera").GetComponent<SmoothFollow> ();
		// After three seconds the bus has reached its stop: Parking2 is destroyed, the bus is
		// frozen at z 31, and the camera follows the animated passenger.
		Do ("wait 3");
		Assert.DoesNotContain (Engine.objects, o => o.name == "Parking2");
		Assert.Equal (new Vector3 (0, 0, 31), bus.transform.position);
		Assert.True (bus.rigidbody.isKinematic);
		Assert.Equal (passenger.transform, follow.target);
		Assert.True (passenger.GetComponent<Animator> ().enabled);
		// Five seconds later the passenger is gone and the bus can drive again with the camera
		// back on it. The pointer aims at Parking3 within the 0.999 cosine that Faces allows.
		Do ("wait 5");
		Assert.True (Find ("finalPoint").activeSelf);
		Assert.False (passenger.activeSelf);
		Assert.Equal (bus.transform, follow.target);
		Assert.False (bus.rigidbody.isKinematic);
		Faces ("pointer", "Parking3");
	}

	[Fact]
	public void J5_CrashesCostLivesUntilTheLevelFails ()
	{
		Do ("load 3", "wait 0.1");
		GameObject bus = Find ("bus");
		// Each pass puts the bus at the contact point (-8, 0, 60), which hides the next life icon
		// from life3 down to life1. It then moves the bus clear to z 10, so the next pass is a
		// fresh contact.
		for (int life = 3; life >= 1; life--)
		{
			bus.transform.position = new Vector3 (-8, 0, 60);
			Do ("wait 0.01");
			Assert.False (Find ("life" + life).activeSelf);
			bus.transform.position = new Vector3 (0, 0, 10);
			Do ("wait 0.01");
		}
		// Three crashes play the crash sound three times. The failed dialog appears only after a
		// further second, together with the fail clip, one interstitial and all bus controls
		// switched off.
		Assert.Equal (3, bus.GetComponent<AudioSource> ().plays);
		Assert.False (Find ("FailedDialog").activeSelf);
		Do ("wait 1");
		Assert.True (Find ("FailedDialog").activeSelf);
		Assert.Equal ("fail", bus.GetComponent<AudioSource> ().oneShot.name);
		Assert.Equal (1, Printed ("interstitial shown"));
		Assert.True (bus.rigidbody.isKinematic);
		Assert.False (bus.GetComponent<VehicleControl> ().enabled || bus.GetComponent<Handbrake> ().enabled || bus.GetComponent<RotateArrow> ().enabled);
	}

	[Fact]
	public void J6_Parking3FinishesTheLevel ()
	{
		// With no input, sixteen seconds take the bus to Parking3, which pays 100 cash, shows it,
		// stops the bus and sets the time scale to 0.
		Do ("load 3", "wait 16");
		Assert.True (Find ("SuccessDialog").activeSelf);
		Assert.Equal (1, Printed ("interstitial shown"));
		Assert.Equal (100, PlayerPrefs.GetInt ("myCash"));
		Assert.Equal ("100 $", Text ("cash"));
		Assert.False (Find ("bus").GetComponent<VehicleControl> ().enabled);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void J7_TimerCountsDownAndPauses ()
	{
		// After 1.5 seconds the timer reads 148. The pause button at the lower right opens the
		// paused dialog with its ad, and a second later the timer still reads 148, so it stops
		// while paused.
		Do ("load 3", "wait 1.5");
		Assert.Equal ("148", Text ("time"));
		Do ("click 760 440", "wait 1");
		Assert.True (Find ("PausedDialog").activeSelf);
		Assert.Equal (1, Printed ("Chartboost shown"));
		Assert.Equal ("148", Text ("time"));
		// Back from the paused dialog returns to the main menu, level 0.
		Do ("back");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void J8_ArrowsSteerAndHandbrakeStops ()
	{
		Do ("load 3", "wait 0.1");
		// The level draws exactly the handbrake, left and right controls, in that order.
		Assert.Equal (new[] { "handbrake", "left", "right" }, GUI.drawn.Select (d => d.name));
		Transform bus = Find ("bus").transform;
		// Holding left at (60, 100) for half a second turns the bus until its forward x is below
		// -0.3. After release the heading holds while the bus keeps moving forward in z.
		Do ("touch began 60 100", "wait 0.5", "touch ended 60 100");
		Assert.True (bus.forward.x < -0.3);
		Vector3 heading = bus.forward, at = bus.position;
		Do ("wait 0.2");
		Assert.Equal (heading, bus.forward);
		Assert.True (bus.position.z > at.z);
		// Holding the handbrake at (678, 232) keeps the bus in place for the second half second,
		// and releasing it lets the bus move within 0.1 seconds.
		Do ("touch began 678 232", "wait 0.5");
		at = bus.position;
		Do ("wait 0.5");
		Assert.Equal (at, bus.position);
		Do ("touch ended 678 232", "wait 0.1");
		Assert.NotEqual (at, bus.position);
		// Pausing stops the on-screen controls from being drawn.
		Do ("click 760 440");
		Assert.Empty (GUI.drawn);
	}

	[Fact]
	public void J9_ExcavatorFillsTheDumperThatThenDrives ()
	{
		Do ("load 4", "wait 0.1");
		Assert.False (Find ("excavator2").activeSelf);
		Transform body = Find ("excavatorbody").transform, dumper = Find ("dumper").transform;
		Vector3 facing = body.forward;
		// The click at (700, 100) starts the dig: the excavator plays Take 001 and its body turns
		// within the first second.
		Do ("click 700 100", "wait 1");
		Assert.Equal ("Take 001", Find ("excavator1").GetComponent<Animation> ().playing);
		Assert.NotEqual (facing, body.forward);
		// By 3.5 seconds the sand is in the dumper, the joystick is hidden and the camera follows
		// the dumper. The dumper then drives on its own until ApplyBreaks(true) holds it still.
		Do ("wait 2.5");
		Assert.True (Find ("sandindumper").activeSelf);
		Assert.True (Find ("dumperArrow").activeSelf);
		Assert.False (Find ("joystick").activeSelf);
		Assert.Equal (dumper, Find ("Main Camera").GetComponent<SmoothFollow> ().target);
		Assert.True (dumper.GetComponent<Rotation> ().enabled);
		Vector3 at = dumper.position;
		Do ("wait 0.5");
		Assert.NotEqual (at, dumper.position);
		Find ("Main Camera").GetComponent<VehicleController> ().ApplyBreaks (true);
		at = dumper.position;
		Do ("wait 0.5");
		Assert.Equal (at, dumper.position);
	}

	[Fact]
	public void J10_PointersFaceTheirTargets ()
	{
		Do ("load 3", "wait 0.5");
		// The marker follows the bus in x and z at a fixed height of 10.
		Faces ("pointer", "parkingRef");
		Vector3 bus = Find ("bus").transform.position;
		Assert.Equal (new Vector3 (bus.x, 10, bus.z), Find ("marker").transform.position);
		Do ("load 4");
		// The dumper arrow is switched on by hand, and one short wait is enough for it to face the
		// dump site.
		Find ("dumperArrow").SetActive (true);
		Do ("wait 0.01");
		Faces ("dumperArrow", "dumpSite");
	}

	[Fact]
	public void J11_SceneryTurnsPlaysAndShows ()
	{
		Do ("load 2");
		Vector3 showroom = Find ("showroom").transform.forward;
		Do ("wait 0.1");
		Assert.NotEqual (showroom, Find ("showroom").transform.forward);
		Do ("load 3");
		Vector3 tyre = Find ("tyre").transform.forward, blade = Find ("windmill").transform.forward;
		Do ("wait 0.1", "click 400 300");
		Assert.NotEqual (tyre, Find ("tyre").transform.forward);
		Assert.NotEqual (blade, Find ("windmill").transform.forward);
		Assert.Equal ("road", Find ("plane").renderer.material.mainTexture.name);
		Assert.Equal (1, Find ("music").GetComponent<AudioSource> ().plays);
		Assert.True (Find ("waterfall").activeSelf);
	}

	[Fact]
	public void J12_PathGizmosJoinTheChildrenInOrder ()
	{
		// GetComponentsInChildren returns the path itself first, so the two expected lines join
		// its children one to two and two to three, never the parent.
		Do ("load 3", "show");
		Transform[] path = Find ("path").transform.GetComponentsInChildren<Transform> ();
		Assert.Equal (new[] { new KeyValuePair<Vector3, Vector3> (path[1].position, path[2].position), new KeyValuePair<Vector3, Vector3> (path[2].position, path[3].position) }, Gizmos.lines);
	}

	[Fact]
	public void J13_LayoutHelpersMapToTheScreenAndReadTheBackKey ()
	{
		// At 1280 by 720, 400 maps to 400 × 1280 / 800 = 640 and 240 maps to 240 × 720 / 480 =
		// 360, for both the get and the perc helpers.
		Screen.width = 1280;
		Screen.height = 720;
		try
		{
			Assert.Equal (new[] { 640f, 360f, 640f, 360f }, new[] { Utils.getX (400), Utils.getY (240), Utils.percX (400), Utils.percY (240) });
		}
		finally
		{
			// The screen size is static, so it is put back for the tests that follow even if the
			// assert fails.
			Screen.width = 800;
			Screen.height = 480;
		}
		Utils utils = new Utils ();
		Assert.False (utils.isBackKeyPressed ());
		// Escape counts as the back key, and the set is cleared so later tests start with no key
		// down.
		Input.keysDown.Add (KeyCode.Escape);
		Assert.True (utils.isBackKeyPressed ());
		Input.keysDown.Clear ();
	}
}
