using System;
using Object = UnityEngine.Object;
using UnityEngine;

/// <summary>
/// The start: Unity's part, done on the engine stand-in. The Menu scene opens, level 1 is chosen
/// and driven with car 1 through a checkpoint, a crash and the finish, then Next.
/// </summary>
public class Program
{
	public static void Main()
	{
		Scenes.Launch();
		Scenes.Play(1, 1);

		Scenes.Enter(GameObject.Find("CheckPoint 1"));
		Host.Run(0.5f);
		Scenes.Enter(GameObject.Find("Death Trigger"));
		Object.FindObjectOfType<PrefailPage>().ContinueAftrFreeResume();
		Host.Run(0.5f);
		Scenes.Enter(GameObject.Find("Finish"));
		Host.Run(0.5f);
		Object.FindObjectOfType<Complete>().OnNextClick();
		Scenes.Follow();
		Host.Run(0.5f);

		Console.WriteLine("Outcome: coins " + GameManager.SavedCoins + ", level locks " + PlayerPrefs.GetString(Complete.LOCKKEY)
			+ ", level requested " + Application.loadedLevelName + (UIManager.Instance.LevelSelection.activeSelf ? ", on the level selection" : ""));
	}
}
