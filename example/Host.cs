// The host: plays the engine's part that starts the scripts, over the engine stand-in. It runs as the
// Android player, lays out each level's scene (Scenes), runs the frames and feeds them the commands
// typed on standard input, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	static Host ()
	{
		Application.platform = RuntimePlatform.Android;
		Engine.layScene = Scenes.Lay;
	}

	public static void Main ()
	{
		Do ("load 0");
		string line;
		while ((line = Console.ReadLine ()) != null)
			Do (line);
	}

	public static void Do (string line)
	{
		string[] words = line.Split (new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 1 && words[0] == "touch" ? words[0] + " " + words[1] : words.FirstOrDefault ();
		List<float> n = new List<float> ();
		foreach (string word in words.Skip (command == null ? 0 : command.Split (' ').Length))
		{
			float number;
			if (!float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				Console.WriteLine ("bad number: " + word);
				return;
			}
			n.Add (number);
		}
		switch (command + " " + n.Count)
		{
		case "load 1" when n[0] == (int) n[0] && n[0] >= 0 && n[0] <= 4:
			Time.timeScale = 1;
			Engine.Load ((int) n[0]);
			break;
		case "click 2":
			Input.mousePosition = new Vector3 (n[0], n[1]);
			Input.mouseButtonDown = true;
			Engine.Step ();
			break;
		case "touch began 2":
		case "touch ended 2":
			Input.touches.Add (new Touch { position = new Vector2 { x = n[0], y = n[1] }, phase = words[1] == "began" ? TouchPhase.Began : TouchPhase.Ended });
			Engine.Step ();
			break;
		case "back 0":
			Input.keysDown.Add (KeyCode.Escape);
			Input.keysUp.Add (KeyCode.Escape);
			Engine.Step ();
			break;
		case "wait 1":
			for (int frame = 0; frame < n[0] / Engine.frameTime; frame++)
				Engine.Step ();
			break;
		case "show 0":
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command: " + line);
			break;
		}
	}

	static void Show ()
	{
		Engine.DrawGizmos ();
		Console.WriteLine ("level " + Application.loadedLevel + ", time scale " + Time.timeScale);
		foreach (GameObject o in Engine.objects.Where (o => o.activeInHierarchy))
		{
			TextMesh text = o.GetComponent<TextMesh> ();
			Console.WriteLine ("  " + o.name + " " + o.transform.position + (text == null ? "" : " \"" + text.text + "\""));
		}
		foreach (Texture drawn in GUI.drawn)
			Console.WriteLine ("  drawn " + drawn.name);
		foreach (KeyValuePair<Vector3, Vector3> line in Gizmos.lines)
			Console.WriteLine ("  gizmo line " + line.Key + " to " + line.Value);
	}
}
