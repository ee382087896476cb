using UnityEngine;

/// <summary>
/// On the main camera: shows the level's dialogs when TimeController or Detection2 asks.
/// </summary>
public class GameDialogs : MonoBehaviour
{
	public GameObject pausedDialog;
	public GameObject timesUpDialog;
	public GameObject failedDialog;
	public GameObject successDialog;

	public void Dia_Paused (bool show)
	{
		pausedDialog.SetActive (show);
	}

	public void Dia_TimesUp ()
	{
		timesUpDialog.SetActive (true);
	}

	public void Dia_Failed ()
	{
		failedDialog.SetActive (true);
	}

	public void Dia_Success ()
	{
		successDialog.SetActive (true);
	}
}
