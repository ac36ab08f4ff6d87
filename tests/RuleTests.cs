/*
 * Pins down the exact rules the job tests depend on, mostly through direct calls. These cover the
 * lock strings' length and indexing, the floor of the video counter, each car's coin price and the
 * car 1 exception, and the store refusing until storeAnswersPaid is set. They also cover the
 * shop's return page chosen by Menu.PageCount and the spawn and page rules around the finish.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on: lock strings, video counters, car prices and locks, the store.
/// </summary>
public class RuleTests : GameTest
{
	[Fact]
	public void LevelLockString()
	{
		// At level 20 the Complete page hides nxt, does not advance the level, and writes no lock
		// string.
		Level(20);
		UIManager.Instance.ShowComplete();
		Assert.False(Complete.mee.nxt.activeSelf);
		Assert.Equal(20, GameManager.selectedlevel);
		Assert.False(PlayerPrefs.HasKey(Complete.LOCKKEY));
		// With nothing stored, SetUnlockLevel(3) builds 20 characters with levels 1 and 3 set; 21
		// is past the end and changes nothing.
		Complete.mee.SetUnlockLevel(3);
		Assert.Equal("10100000000000000000", PlayerPrefs.GetString(Complete.LOCKKEY));
		Complete.mee.SetUnlockLevel(21);
		Assert.Equal("10100000000000000000", PlayerPrefs.GetString(Complete.LOCKKEY));

		PlayerPrefs.DeleteAll();
		Load("Menu");
		UIManager.Instance.ShowLevelSelection();
		Host.Frame(0.02f);
		SelectLevel levels = SelectLevel.obj;
		Assert.True(levels.LIcon[0].GetComponent<Button>().interactable);
		Assert.False(levels.LIcon[1].GetComponent<Button>().interactable);
		Assert.True(levels.unlockbtn.gameObject.activeSelf);
		// The level selection writes a 10-character string instead: level 4 gives "1001000000",
		// and SetLevelLock(1) clears the first character.
		levels.SetUnlockLevel(4);
		Assert.Equal("1001000000", PlayerPrefs.GetString(Complete.LOCKKEY));
		Assert.True(levels.unlockbtn.gameObject.activeSelf);
		levels.SetLevelLock(1);
		Assert.Equal("0001000000", PlayerPrefs.GetString(Complete.LOCKKEY));
	}

	[Fact]
	public void VideoCounters()
	{
		Scenes.Launch();
		UIManager.Instance.ShowLevelSelection();
		Host.Frame(0.02f);
		SelectLevel levels = SelectLevel.obj;
		// A success report with no video click behind it writes no counter key.
		levels.WatchUnlockVidSuccess();
		Assert.False(PlayerPrefs.HasKey("VideosUnlocks"));
		// The third click goes past zero, and the label still reads 0.
		for (int i = 0; i < 3; i++)
			levels.OnVidClick(2);
		Assert.Equal("badefghijklmnopqrstu", PlayerPrefs.GetString("VideosUnlocks"));
		Assert.Equal("0", levels.vids[1].GetComponentInChildren<Text>().text);
	}

	[Fact]
	public void CarPricesAndLocks()
	{
		Scenes.Launch();
		UIManager.Instance.ShowUpgrade();
		Host.Frame(0.02f);
		Upgrade garage = Upgrade.mee;
		Assert.True(garage.UACInApp.gameObject.activeSelf);
		for (int car = 3; car <= 10; car++)
		{
			// Car n costs (n − 2) × 500. For car 3, 499 coins fail and 500 buy it, leaving 0; car
			// 10 needs 4000.
			GameManager.SavedCoins = (car - 2) * 500 - 1;
			garage.OnBuyClick(car);
			Assert.True(garage.IsBikeLocked(car));
			GameManager.SavedCoins = (car - 2) * 500;
			garage.OnBuyClick(car);
			Assert.False(garage.IsBikeLocked(car));
			Assert.Equal(0, GameManager.SavedCoins);
		}

		// Car 1 reports unlocked even with its flag true; UnlockAllBikes_int unlocks all ten and
		// hides the UACInApp offer.
		PlayerPrefsX.SetBoolArray("IMPOSSCARDRIKEY", new[] { true, true, true, true, true, true, true, true, true, true });
		Assert.False(garage.IsBikeLocked(1));
		garage.UnlockAllBikes_int();
		for (int car = 1; car <= 10; car++)
			Assert.False(garage.IsBikeLocked(car));
		Assert.False(garage.UACInApp.gameObject.activeSelf);
	}

	[Fact]
	public void StoreRefusesUnpaidAndGrantsPaid()
	{
		// A full bike key written before launch still leaves the offer showing; after 3.1 s on the
		// shop, both icn3 and the offer are off.
		PlayerPrefs.SetString(Upgrade.UNLOCKBIKEKEY, "1111111111");
		Scenes.Launch();
		UIManager ui = UIManager.Instance;
		ui.ShowUpgrade();
		Host.Frame(0.02f);
		Upgrade garage = Upgrade.mee;
		Assert.True(garage.UACInApp.gameObject.activeSelf);
		ui.ShowShop();
		Host.Run(3.1f);
		Assert.False(Shop.mee.icn3.GetComponent<Button>().interactable);
		Assert.False(garage.UACInApp.gameObject.activeSelf);
		PlayerPrefs.DeleteAll();

		ui.ShowLevelSelection();
		Host.Frame(0.02f);
		SelectLevel levels = SelectLevel.obj;
		levels.UnlockAllLevelsInApp();
		garage.UAC();
		Shop.mee.OnNoAdsClick();
		Shop.mee.OnFreeResume();
		Assert.False(PlayerPrefs.HasKey(Complete.LOCKKEY) || PlayerPrefs.HasKey(Upgrade.UNLOCKBIKEKEY) || PlayerPrefs.HasKey("IMPOSSCARDRIKEY"));
		Assert.False(PlayerPrefs.HasKey("noadsdata") || PlayerPrefs.HasKey(PrefailPage.UnlockAllResumes));

		// Once storeAnswersPaid is true, each purchase writes its key: all ten levels, all ten
		// bikes, no-ads and free resumes.
		GirlGameConfigs.storeAnswersPaid = true;
		levels.UnlockAllLevelsInApp();
		Assert.Equal("1111111111", PlayerPrefs.GetString(Complete.LOCKKEY));
		Assert.True(levels.LIcon[8].GetComponent<Button>().interactable);
		Assert.False(levels.unlockbtn.gameObject.activeSelf);
		Assert.False(PlayerPrefs.HasKey(Upgrade.UNLOCKBIKEKEY));
		Shop.mee.OnUnlockBikesClick();
		Assert.Equal("1111111111", PlayerPrefs.GetString(Upgrade.UNLOCKBIKEKEY));
		Assert.False(garage.IsBikeLocked(10));
		Shop.mee.OnNoAdsClick();
		Assert.Equal("true", PlayerPrefs.GetString("noadsdata"));
		Shop.mee.OnFreeResume();
		Assert.Equal("true", PlayerPrefs.GetString(PrefailPage.UnlockAllResumes));
	}

	[Fact]
	public void ShopBackReturnsToItsPage()
	{
		Scenes.Launch();
		UIManager ui = UIManager.Instance;
		// The loop starts at 2, so slots 0 and 1 are unused. PageCount 2, 3 and 4 send back to
		// LevelSelection, Upgrade and Complete; 0 leaves neither the shop nor the menu showing.
		GameObject[] pages = { null, null, ui.LevelSelection, ui.Upgrade, ui.Complete };
		for (int count = 2; count <= 4; count++)
		{
			ui.ShowShop();
			Menu.PageCount = count;
			Page<Shop>(ui.Shop).OnBackClick();
			Assert.True(pages[count].activeSelf);
			Assert.False(ui.Shop.activeSelf);
		}
		ui.ShowShop();
		Menu.PageCount = 0;
		Page<Shop>(ui.Shop).OnBackClick();
		Assert.False(ui.Shop.activeSelf || ui.Menu.activeSelf);
	}

	[Fact]
	public void RespawnAndFailAfterFinish()
	{
		Level(1);
		// With no checkpoint entered, a free resume respawns the car at Spawn Point.
		Scenes.Enter(GameObject.Find("Death Trigger"));
		Host.Frame(0.02f);
		PrefailPage.mee.ContinueAftrFreeResume();
		Assert.Equal(GameObject.Find("Spawn Point").transform.position, Scenes.Car().transform.position);

		Scenes.Enter(GameObject.Find("Finish"));
		// After the finish, requests for Fail and PreFail leave the Complete page in place.
		UIManager.Instance.ShowFail();
		UIManager.Instance.ShowPrefail();
		Assert.True(UIManager.Instance.Complete.activeSelf);
		Assert.False(UIManager.Instance.Fail.activeSelf || UIManager.Instance.PreFail.activeSelf);
	}
}
