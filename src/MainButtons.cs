using UnityEngine;
using System.Timers;


public class MainButtons : MonoBehaviour
{

	#region Methods

	// Use this for initialization
	private void Start()
	{

	}

	// Update is called once per frame
	private void Update()
	{

	}

	/// <summary>
	/// Public so a button event can be bound to it in the inspector.
	/// </summary>
	public void Btn_Play()
	{
		Application.LoadLevel(2);
	}

	#endregion
}
