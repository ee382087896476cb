// The scenes that the editor would hold, laid out in code: each level's objects, components and field
// values, with blank placeholders for the art. Screen objects sit at their screen points (the
// stand-in's camera rays run along +z through them); the world lies around y = 0.
using UnityEngine;

public static class Scenes
{
	public static void Lay (int level)
	{
		if (level <= 1)
			MainMenu ();
		else if (level == 2)
			Selection ();
		else if (level == 3)
			BusLevel ();
		else
			ExcavatorLevel ();
	}

	static GameObject Make (string name, float x, float y, float z, Vector3 box = default, string tag = "Untagged", Transform parent = null, bool active = true)
	{
		GameObject o = new GameObject (name);
		o.tag = tag;
		o.transform.parent = parent;
		o.transform.localPosition = new Vector3 (x, y, z);
		if (box.x > 0)
			o.AddComponent<Collider> ().size = box;
		o.SetActive (active);
		return o;
	}

	static Texture2D Art (string name)
	{
		return new Texture2D (16, 16) { name = name };
	}

	static void MainMenu ()
	{
		GameObject cam = Make ("Main Camera", 400, 240, -10, tag: "MainCamera");
		cam.AddComponent<Camera> ();
		mainmenu menu = cam.AddComponent<mainmenu> ();
		Vector3 button = new Vector3 (200, 60, 1);
		menu.play = Make ("play", 400, 300, 0, button);
		menu.play.AddComponent<SpriteRenderer> ();
		menu.moreapps = Make ("moreapps", 400, 220, 0, button);
		menu.fb = Make ("feedback", 400, 140, 0, button);
		menu.exit = Make ("exit", 400, 60, 0, button);
		menu.exit.AddComponent<SpriteRenderer> ();
		Make ("MoreAppsButton", 80, 440, 0, button).AddComponent<MoreAppsButton> ();
		Make ("FeedbackButton", 720, 440, 0, button).AddComponent<FeedbackButton> ();
		Make ("MainButtons", 0, 0, 0).AddComponent<MainButtons> ();
	}

	static void Selection ()
	{
		GameObject cam = Make ("Main Camera", 400, 240, -10, tag: "MainCamera");
		cam.AddComponent<Camera> ();
		excavatorselectionscript selection = cam.AddComponent<excavatorselectionscript> ();
		selection.totalSCore = Make ("total", 400, 450, 0).AddComponent<TextMesh> ();
		selection.textLocked = Make ("locked", 400, 160, 0);
		selection.textLocked.AddComponent<TextMesh> ().text = "Locked";
		selection.prizeObj = Make ("price", 400, 120, 0);
		selection.prices = selection.prizeObj.AddComponent<TextMesh> ();
		selection.yellow = Make ("yellow", 400, 240, 50);
		selection.red = Make ("red", 400, 240, 50);
		selection.three = Make ("three", 400, 240, 50);
		selection.four = Make ("four", 400, 240, 50);
		selection.left = Make ("left", 60, 240, 0, new Vector3 (80, 80, 1));
		selection.right = Make ("right", 740, 240, 0, new Vector3 (80, 80, 1));
		Make ("select", 400, 40, 0, new Vector3 (200, 60, 1));
		Make ("showroom", 400, 240, 60).AddComponent<rotationexcavator> ();
	}

	// The camera with the dialogs, the timer and its pause button: the same in both driving levels.
	static GameObject LevelCamera ()
	{
		GameObject cam = Make ("Main Camera", 0, 5, -10, tag: "MainCamera");
		GameDialogs dialogs = cam.AddComponent<GameDialogs> ();
		dialogs.pausedDialog = Make ("PausedDialog", 400, 240, 0, active: false);
		dialogs.timesUpDialog = Make ("TimesUpDialog", 400, 240, 0, active: false);
		dialogs.failedDialog = Make ("FailedDialog", 400, 240, 0, active: false);
		dialogs.successDialog = Make ("SuccessDialog", 400, 240, 0, active: false);
		TimeController timer = cam.AddComponent<TimeController> ();
		timer.cam = cam.AddComponent<Camera> ();
		timer.timeTM = Make ("time", 400, 440, 0).AddComponent<TextMesh> ();
		timer.buttonPaused = Make ("pause", 760, 440, 0, new Vector3 (60, 60, 1));
		cam.AddComponent<SmoothFollow> ();
		return cam;
	}

	// The bus drives along +z: the passenger stop at z 30, Parking3 at z 100; steering reaches the
	// row of cones on the left and the "cube" on the right.
	static void BusLevel ()
	{
		SmoothFollow follow = LevelCamera ().GetComponent<SmoothFollow> ();
		GameObject bus = Make ("bus", 0, 0, 0, new Vector3 (2, 2, 4));
		follow.target = bus.transform;
		bus.AddComponent<Rigidbody> ();
		bus.AddComponent<AudioSource> ();
		bus.AddComponent<VehicleControl> ();
		bus.AddComponent<Handbrake> ().Handbrakes = Art ("handbrake");
		RotateArrow arrows = bus.AddComponent<RotateArrow> ();
		arrows.lefttex = Art ("left");
		arrows.Right = Art ("right");
		busselection models = bus.AddComponent<busselection> ();
		models.blueR = Make ("blueR", 0, 0, 0, parent: bus.transform);
		models.RedR = Make ("RedR", 0, 0, 0, parent: bus.transform);
		models.WhiteR = Make ("WhiteR", 0, 0, 0, parent: bus.transform);
		models.GreenR = Make ("GreenR", 0, 0, 0, parent: bus.transform);
		Make ("tyre", 0, -1, 1, parent: bus.transform).AddComponent<tyrerotate> ();
		Detection2 detection = bus.AddComponent<Detection2> ();
		detection.tmCash = Make ("cash", 700, 400, 0).AddComponent<TextMesh> ();
		detection.failSound = new AudioClip { name = "fail" };
		detection.lifeCount = 3;
		detection.jalnotraLife = new[] { Make ("life1", 40, 440, 0), Make ("life2", 80, 440, 0), Make ("life3", 120, 440, 0) };
		detection.parkingRef = Make ("parkingRef", 0, 0, 31);
		detection.firstperson = Make ("passenger", 4, 0, 31);
		follow.person = detection.firstperson.transform;
		detection.firstperson.AddComponent<Animator> ().enabled = false;
		detection.firstperson.AddComponent<PersonWalker> ();
		detection.finalPoint = Make ("finalPoint", 4, 0, 34, active: false);
		Make ("Parking2", 0, 0, 30, new Vector3 (6, 4, 2)).collider.isTrigger = true;
		GameObject parking3 = Make ("Parking3", 0, 0, 100, new Vector3 (10, 4, 2));
		parking3.collider.isTrigger = true;
		TargetPod pointer = Make ("pointer", 0, 3, 0, parent: bus.transform).AddComponent<TargetPod> ();
		pointer.arrowTarget = detection.parkingRef;
		pointer.arrowTarget2 = parking3;
		Make ("marker", 0, 10, 0).AddComponent<targetflow> ().target = bus.transform;
		for (int z = 40; z <= 90; z += 2)
			Make ("cone", -8, 0, z, new Vector3 (1, 2, 1));
		Make ("cube", 10, 0, 60, new Vector3 (2, 2, 2), "cube").AddComponent<CharterScript> ();
		Make ("ground", 0, -1, 50, new Vector3 (100, 1, 200), "ground");
		GameObject plane = Make ("plane", 0, -1, 50, tag: "plane");
		plane.AddComponent<Renderer> ();
		plane.AddComponent<planetexture> ().SurfaceTexture = Art ("road");
		Make ("windmill", 30, 10, 60).AddComponent<rotateblade> ();
		GameObject music = Make ("music", 0, 0, 0);
		music.AddComponent<AudioSource> ();
		music.AddComponent<AudioLoopPlayer> ();
		Make ("waterSwitch", 400, 300, 0, new Vector3 (60, 60, 1)).AddComponent<WaterfallButton> ().waterfall = Make ("waterfall", 40, 0, 80, active: false);
		Transform path = Make ("path", 0, 0, 0).AddComponent<PathShow> ().transform;
		for (int i = 0; i < 3; i++)
			Make ("waypoint", 0, 0, 30 * i, parent: path);
	}

	// Both excavators dig with the one joystick; VehicleController keeps the chosen one active.
	static void ExcavatorLevel ()
	{
		GameObject cam = LevelCamera ();
		cam.AddComponent<AudioListener> ().enabled = false;
		VehicleController vehicles = cam.AddComponent<VehicleController> ();
		vehicles.dumper = Make ("dumper", 10, 0, 0, new Vector3 (3, 2, 5));
		vehicles.dumper.AddComponent<Rigidbody> ().isKinematic = true;
		vehicles.dumper.AddComponent<CarController> ().enabled = false;
		vehicles.dumper.AddComponent<Rotation> ().enabled = false;
		GameObject sand = Make ("sandindumper", 0, 1, 0, parent: vehicles.dumper.transform, active: false);
		GameObject joystick = Make ("joystick", 700, 100, 0, new Vector3 (100, 100, 1));
		joystick.AddComponent<SpriteRenderer> ();
		GameObject dumperArrow = Make ("dumperArrow", 10, 4, 0, active: false);
		dumperArrow.AddComponent<Arrow> ().arrow = Make ("dumpSite", 10, 0, 60).transform;
		GameObject fillAgain = Make ("fillAgain", 400, 300, 0, active: false);
		fillAgain.AddComponent<TextMesh> ().text = "Fill again";
		vehicles.excavators = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject excavator = vehicles.excavators[i] = Make ("excavator" + (i + 1), 0, 0, 0, new Vector3 (3, 3, 5));
			excavator.AddComponent<Rigidbody> ().isKinematic = true;
			excavator.AddComponent<CarController> ();
			excavator.AddComponent<Rotation> ();
			excavator.AddComponent<Animation> ().AddClip (new AnimationClip { length = 3 }, "Take 001");
			excavatormovement digging = excavator.AddComponent<excavatormovement> ();
			digging.hcamera = cam.camera;
			digging.joystick = joystick;
			digging.joyForward = new Sprite ();
			digging.joyReverse = new Sprite ();
			digging.dumperArrow = dumperArrow;
			digging.sandindumper = sand;
			digging.fillAgainTextMesh = fillAgain;
			digging.excavatorinsand = Make ("excavatorinsand", 0, 0, 3, parent: excavator.transform, active: false);
			digging.excavatorbody = Make ("excavatorbody", 0, 1, 0, parent: excavator.transform);
		}
		vehicles.excavator1 = vehicles.excavators[0];
		vehicles.excavator2 = vehicles.excavators[1];
		SmoothFollow follow = cam.GetComponent<SmoothFollow> ();
		follow.target = vehicles.excavator1.transform;
		follow.dumper = vehicles.dumper.transform;
	}
}
