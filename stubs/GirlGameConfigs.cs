// Stand-in for the maker's services: ads, rewarded videos, in-app billing, sharing, rating, promo
// codes and more games. No ad network, store or server is reached: rewarded videos count as
// watched, and the store answers unpaid.
using UnityEngine;

public enum AdsPageType { menu, ingame, upgradeOrLevelSelection, BlankPage, lc, lf, prelf }

public enum GTARewardType { videoRewardCoins, unlockmissions, fullhealthresume }

public class GirlGameConfigs : MonoBehaviour
{
	public static GirlGameConfigs mee;

	/// <summary>
	/// False: the store answers unpaid. Only a test's own call sets it.
	/// </summary>
	public static bool storeAnswersPaid;

	public string[] skus = { "noads", "unlockalllevels", "unlockallcars", "unlockall", "freeresumes" };

	void Awake()
	{
		mee = this;
	}

	public void showRotationAds(int level, AdsPageType page, bool flag)
	{
		Debug.Log("Ad for " + page + " on level " + level + " would show here");
	}

	public void showAnyRewardedVideo(GTARewardType type)
	{
		Debug.Log("Rewarded video watched: " + type);
		if (type == GTARewardType.unlockmissions && SelectLevel.obj)
			SelectLevel.obj.WatchUnlockVidSuccess();
		if (type == GTARewardType.videoRewardCoins)
			GameManager.SavedCoins += 200;
		if (type == GTARewardType.fullhealthresume)
			GTARacer.mee.Spawn();
	}

	public void BUY(int index, bool flag)
	{
		if (!storeAnswersPaid)
		{
			Debug.Log("Store: " + skus[index] + " not paid");
			return;
		}
		Debug.Log("Store: " + skus[index] + " paid");
		if (index == 0)
			PlayerPrefs.SetString("noadsdata", "true");
		if (index == 1 || index == 3)
		{
			PlayerPrefs.SetString(Complete.LOCKKEY, "1111111111");
			if (SelectLevel.obj)
				SelectLevel.obj.UnlockAllLevels();
		}
		if (index == 2 || index == 3)
		{
			PlayerPrefs.SetString(Upgrade.UNLOCKBIKEKEY, "1111111111");
			if (Upgrade.mee)
				Upgrade.mee.UnlockAllcarsInapp();
		}
		if (index == 4)
			PlayerPrefs.SetString(PrefailPage.UnlockAllResumes, "true");
	}

	public void rateNow()
	{
		Debug.Log("The store's rating page would open here");
	}

	/// <summary>
	/// There is no promo-code server, so no code is accepted.
	/// </summary>
	public void usePromoCode(string prompt)
	{
		Debug.Log("Promo code prompt: " + prompt + " (no code accepted)");
	}

	public void shareFB(string text)
	{
		Debug.Log("Share would open here: " + text);
	}

	public static void hidePlusButton()
	{
		Debug.Log("Plus button hidden");
	}
}

public class BribeviaMoreGames : MonoBehaviour
{
	public static BribeviaMoreGames mee;

	void Awake()
	{
		mee = this;
	}

	public void ShowMoreGames()
	{
		Debug.Log("The maker's more-games page would open here");
	}
}
