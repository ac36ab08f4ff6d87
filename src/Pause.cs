/*
 * Handles the pause panel buttons. Each one sets Time.timeScale back to 1, so neither the game nor
 * the next scene stays frozen.
 */
using UnityEngine;

public class Pause : MonoBehaviour 
{
	
	// Use this for initialization
	void Start ()
	{		
	}

	public void OnContinueClick()
	{
		Time.timeScale = 1f;
		UIManager.Instance.Pause.gameObject.SetActive (false);

		if (RPlayer.Instance)
		{
			// Stopping before playing restarts the music from its beginning.
			RPlayer.Instance.StopMusic ();
			RPlayer.Instance.PlayMusic ();
		}
	}

	public void OnHomeClick()
	{
		CheckPointController.Reset();
		CheckPoint1.ResetSavePoints();
		Time.timeScale = 1f;
		Application.LoadLevel ("Menu");
	}

	public void OnReplayClick()
	{
		UIManager.Instance.ShowLoading();
		Upgrade.mee.LoadLevel ();
		CheckPointController.Reset();
		Time.timeScale = 1f;
		CheckPoint1.PlayerSavePos= Vector3.zero;
		
	}

}
