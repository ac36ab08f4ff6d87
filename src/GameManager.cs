using System;
using UnityEngine;

/// <summary>
/// The game's state shared by all scenes: the level and car chosen, and the saved coins.
/// </summary>
public class GameManager
{
	public static int selectedlevel = 1;
	public static int selectedcar = 1;

	public static event Action coinsStatusEvent;

	public static int SavedCoins
	{
		get { return PlayerPrefs.GetInt("SavedCoins", 0); }
		set
		{
			PlayerPrefs.SetInt("SavedCoins", value);
			if (coinsStatusEvent != null)
				coinsStatusEvent();
		}
	}
}
