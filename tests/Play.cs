using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The engine's state is static: each test starts from cleared PlayerPrefs and a fresh level load, and
// plays the host program's own commands over its scenes. What the stand-ins print is read back.
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter ();
	readonly TextWriter console = Console.Out;

	protected Play ()
	{
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
	}

	protected int Printed (string text)
	{
		return output.ToString ().Split (text).Length - 1;
	}

	protected static void Do (params string[] commands)
	{
		foreach (string command in commands)
			Host.Do (command);
	}

	protected static GameObject Find (string name)
	{
		return Engine.objects.First (o => o.name == name);
	}

	protected static string Text (string name)
	{
		return Find (name).GetComponent<TextMesh> ().text;
	}

	protected static void Faces (string name, string target)
	{
		Transform t = Find (name).transform;
		Vector3 d = Find (target).transform.position - t.position;
		Vector3 f = t.forward;
		Assert.InRange ((f.x * d.x + f.y * d.y + f.z * d.z) / Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z), 0.999, 1.001);
	}
}
