// A plain stand-in for the Android exit-dialog plug-in, reached through UnityEngine's Java bridge: no
// Java runs; each call prints one line on standard output saying what the plug-in was asked to do.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected readonly string className;

		public AndroidJavaObject (string className)
		{
			this.className = className;
		}

		public void Call (string method)
		{
			Console.WriteLine (className + ": " + method);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		/// <summary>The plug-in's static "instance": an object of the same class.</summary>
		public T CallStatic<T> (string method) where T : AndroidJavaObject
		{
			Console.WriteLine (className + ": " + method);
			return (T) new AndroidJavaObject (className);
		}
	}
}
