/*
 * Runs the game's jobs the way play does. Most facts launch or load scenes through the shared base
 * and call the same page methods the buttons call. They move the clock with Host.Run or
 * Host.Frame, then check page visibility, saved preferences, coins, Time.timeScale, audio and the
 * captured log. Many timing checks bracket a delay with one run just short of it and a short run
 * past it, so a changed delay fails one side of the pair. Statics and the host are reset by the
 * base constructor, so no fact depends on another having run first.
 */
using LI.Core.Scripts.UI;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// One test a job of jobs.md, run as the game runs it.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void OpenASceneUI()
	{
		// After Launch, Menu is the only one of these four pages that is active, with SButtons
		// showing and Steering hidden.
		Scenes.Launch();
		UIManager ui = UIManager.Instance;
		Assert.True(ui.Menu.activeSelf);
		Assert.False(ui.LevelSelection.activeSelf || ui.Upgrade.activeSelf || ui.Shop.activeSelf);
		Assert.True(ui.SButtons.activeSelf);
		Assert.False(ui.Steering.activeSelf);
		// ChangeToSButtons hides SButtons and shows Steering; ChangeToSteer brings SButtons back.
		ui.ChangeToSButtons();
		Assert.True(ui.Steering.activeSelf);
		Assert.False(ui.SButtons.activeSelf);
		ui.ChangeToSteer();
		Assert.True(ui.SButtons.activeSelf);

		Load("Level 1");
		// Instance is read again after the load, so the checks use the manager that is current
		// now; ShowFail leaves Steering up beside the Fail page.
		ui = UIManager.Instance;
		ui.ShowFail();
		Assert.True(ui.Fail.activeSelf);
		Assert.True(ui.Steering.activeSelf);

		// Externalload is honoured when the menu loads: set to showLevels, it opens on
		// LevelSelection with Menu hidden.
		UIManager.Externalload = UIManager.DefaultPage.showLevels;
		Load("Menu");
		Assert.True(UIManager.Instance.LevelSelection.activeSelf);
		Assert.False(UIManager.Instance.Menu.activeSelf);
	}

	[Fact]
	public void MenuPage()
	{
		GameManager.SavedCoins = 250;
		Scenes.Launch();
		UIManager ui = UIManager.Instance;
		Menu menu = Page<Menu>(ui.Menu);
		// The label shows the SavedCoins value that was set before Launch, 250 here.
		Assert.Equal("250", menu._displaycoins.text);

		// On_Click sets volume to 0 and swaps in OffBtn; Off_Click sets volume back to 1 and swaps
		// in OnBtn.
		menu.On_Click();
		Assert.Equal(0, AudioListener.volume);
		Assert.True(menu.OffBtn.activeSelf && !menu.OnBtn.activeSelf);
		menu.Off_Click();
		Assert.Equal(1, AudioListener.volume);
		Assert.True(menu.OnBtn.activeSelf && !menu.OffBtn.activeSelf);

		// The switch to level selection is delayed: it has not appeared at 0.4 s, and by 0.6 s it
		// is up and Menu is hidden.
		menu.OnPlayClick();
		Host.Run(0.4f);
		Assert.False(ui.LevelSelection.activeSelf);
		Host.Run(0.2f);
		Assert.True(ui.LevelSelection.activeSelf);
		Assert.False(ui.Menu.activeSelf);

		ui.ShowMenu();
		menu.OnSettingClick();
		Assert.True(ui.Setting.activeSelf);
		ui.ShowMenu();
		// Opening the shop from the menu records Menu as PrevPage.
		menu.OnShopClick();
		Assert.True(ui.Shop.activeSelf);
		Assert.Same(ui.Menu, ui.PrevPage);
		ui.ShowMenu();
		// The coins button opens the same shop and hides the menu.
		menu.OnCoinsClick();
		Assert.True(ui.Shop.activeSelf && !ui.Menu.activeSelf);

		// Nothing external opens; both messages are found in one log that is never cleared across
		// the 0.6 s run between the calls.
		menu.MoreGTAGames();
		Host.Run(0.6f);
		menu.RateUsClick();
		Assert.Contains("more-games page would open", log.ToString());
		Assert.Contains("rating page would open", log.ToString());
	}

	[Fact]
	public void SettingsPage()
	{
		Scenes.Launch();
		// Volume is zeroed after Launch, so the settings page must open in the muted state, with
		// OffBtn up and OnBtn hidden.
		AudioListener.volume = 0;
		UIManager ui = UIManager.Instance;
		Page<Menu>(ui.Menu).OnSettingClick();
		Host.Frame(0.02f);
		Setting setting = Page<Setting>(ui.Setting);
		Assert.True(setting.OffBtn.activeSelf && !setting.OnBtn.activeSelf);
		// These buttons match the menu's: Off_Click sets volume to 1 and On_Click sets it to 0.
		setting.Off_Click();
		Assert.Equal(1, AudioListener.volume);
		Assert.True(setting.OnBtn.activeSelf && !setting.OffBtn.activeSelf);
		setting.On_Click();
		Assert.Equal(0, AudioListener.volume);

		setting.PromocodeClick();
		Assert.Contains("Promo code prompt: Get 1000 coins free!", log.ToString());
		// Going back shows the Menu page and also requests the Menu scene, as the log records.
		setting.OnMenuBackClick();
		Assert.True(ui.Menu.activeSelf && !ui.Setting.activeSelf);
		Assert.True(Requested("Menu"));
	}

	[Fact]
	public void LevelSelection()
	{
		// Each character stands for one level in order, with '1' unlocked. With this string the
		// second icon is clickable and its lock overlay (child 0) is hidden, while the third is
		// not clickable and shows the overlay.
		PlayerPrefs.SetString(Complete.LOCKKEY, "1100000000");
		Scenes.Launch();
		UIManager ui = UIManager.Instance;
		ui.ShowLevelSelection();
		Host.Frame(0.02f);
		SelectLevel levels = Page<SelectLevel>(ui.LevelSelection);
		Assert.True(levels.LIcon[1].GetComponent<Button>().interactable);
		Assert.False(levels.LIcon[1].transform.GetChild(0).gameObject.activeSelf);
		Assert.False(levels.LIcon[2].GetComponent<Button>().interactable);
		Assert.True(levels.LIcon[2].transform.GetChild(0).gameObject.activeSelf);

		// OnIconClick takes a level number and goes ahead although icon 2 is not interactable:
		// level 2 is selected, and the Upgrade page and UpgradeCam come up.
		levels.OnIconClick(2);
		Assert.Equal(2, GameManager.selectedlevel);
		Assert.True(ui.Upgrade.activeSelf && !ui.LevelSelection.activeSelf);
		Assert.True(levels.UpgradeCam.gameObject.activeSelf);

		ui.ShowLevelSelection();
		levels.OnBackClick();
		Assert.True(ui.Menu.activeSelf && !ui.LevelSelection.activeSelf);
		// UpdateCoins copies SavedCoins into the page's label when it is called.
		GameManager.SavedCoins = 300;
		levels.UpdateCoins();
		Assert.Equal("300", levels._displaycoins.text);
		ui.ShowLevelSelection();
		// Opening the shop from here records LevelSelection as PrevPage.
		levels.OnCoinsClick();
		Assert.True(ui.Shop.activeSelf);
		Assert.Same(ui.LevelSelection, ui.PrevPage);
	}

	[Fact]
	public void UnlockALevelWithVideos()
	{
		Scenes.Launch();
		UIManager.Instance.ShowLevelSelection();
		Host.Frame(0.02f);
		SelectLevel levels = SelectLevel.obj;
		// vids[1] belongs to level 2, and its label counts the videos still needed, starting at 2.
		Text count = levels.vids[1].GetComponentInChildren<Text>();
		Assert.Equal("2", count.text);

		// Each video lowers the count by one; the icon stays locked at 1 and unlocks at 0.
		levels.OnVidClick(2);
		Assert.Equal("1", count.text);
		Assert.False(levels.LIcon[1].GetComponent<Button>().interactable);
		levels.OnVidClick(2);
		Assert.Equal("0", count.text);
		Assert.True(levels.LIcon[1].GetComponent<Button>().interactable);
		// No lock key was stored before; the unlock writes one with levels 1 and 2 set, while
		// unlockbtn stays visible.
		Assert.Equal("1100000000", PlayerPrefs.GetString(Complete.LOCKKEY));
		Assert.True(levels.unlockbtn.gameObject.activeSelf);
	}

	[Fact]
	public void BrowseTheGarage()
	{
		// There is one flag per car, in order, and car 4's is false. The checks show cars 3 and 10
		// (flag true) as locked, yet car 1 shows unlocked though its flag is true as well.
		PlayerPrefsX.SetBoolArray("IMPOSSCARDRIKEY", new[] { true, true, true, false, true, true, true, true, true, true });
		Scenes.Launch();
		UIManager.Instance.ShowUpgrade();
		Host.Frame(0.02f);
		Upgrade garage = Upgrade.mee;
		// The garage opens on car 1, so prev is disabled and nxt is enabled.
		Assert.False(garage.prev.interactable);
		Assert.True(garage.nxt.interactable);
		AssertShown(garage, 1, false);

		garage.OnNextBikeClick();
		garage.OnNextBikeClick();
		AssertShown(garage, 3, true);
		garage.OnNextBikeClick();
		AssertShown(garage, 4, false);
		// Seven more steps from car 4 reach car 10, the last one, where nxt turns off; nine steps
		// back return to car 1.
		for (int i = 0; i < 7; i++)
			garage.OnNextBikeClick();
		AssertShown(garage, 10, true);
		Assert.False(garage.nxt.interactable);
		for (int i = 0; i < 9; i++)
			garage.OnPrevBikeClick();
		AssertShown(garage, 1, false);
		Assert.False(garage.prev.interactable);
		// Coming back to car 1 leaves selectedCarUnlocked at 1.
		Assert.Equal(1, Upgrade.selectedCarUnlocked);
	}

	/// <summary>
	/// Car is one-based. Only that car's model and lock panel may be active, and the panel shows
	/// child 0 when locked and child 1 when unlocked.
	/// </summary>
	static void AssertShown(Upgrade garage, int car, bool locked)
	{
		for (int i = 0; i < 10; i++)
		{
			Assert.Equal(i == car - 1, garage.Cars[i].activeSelf);
			Assert.Equal(i == car - 1, garage.lockrs[i].activeSelf);
		}
		Transform locker = garage.lockrs[car - 1].transform;
		Assert.Equal(locked, locker.GetChild(0).gameObject.activeSelf);
		Assert.Equal(!locked, locker.GetChild(1).gameObject.activeSelf);
	}

	[Fact]
	public void BuyACar()
	{
		GameManager.SavedCoins = 1200;
		Scenes.Launch();
		UIManager.Instance.ShowUpgrade();
		Host.Frame(0.02f);
		Upgrade garage = Upgrade.mee;
		// Car 4 costs 1000: 1200 coins leave 200, the car unlocks, its panel switches to child 1,
		// and the garage label shows the new total.
		garage.OnBuyClick(4);
		Assert.Equal(200, GameManager.SavedCoins);
		Assert.False(garage.IsBikeLocked(4));
		Assert.True(garage.lockrs[3].transform.GetChild(1).gameObject.activeSelf);
		Assert.Equal("200", garage._displaycoins.text);

		// With 200 coins car 3 stays locked, no coins are taken, and selectedCarUnlocked drops to
		// 0.
		garage.OnBuyClick(3);
		Assert.Equal(200, GameManager.SavedCoins);
		Assert.True(garage.IsBikeLocked(3));
		Assert.Equal(0, Upgrade.selectedCarUnlocked);

		// Car 2 unlocks through the share path, and the share prompt appears in the log.
		garage.OnBuyClick(2);
		Assert.False(garage.IsBikeLocked(2));
		Assert.Contains("Share would open", log.ToString());
	}

	[Fact]
	public void DriveACar()
	{
		Scenes.Launch();
		UIManager ui = UIManager.Instance;
		// Picking level 1 opens the garage. UsingBike then stores car 3, hides every car model and
		// shows Loading.
		Page<SelectLevel>(ui.LevelSelection).OnIconClick(1);
		Host.Frame(0.02f);
		Upgrade.mee.UsingBike(3);
		Assert.Equal(3, GameManager.selectedcar);
		Assert.True(ui.Loading.activeSelf && !ui.Upgrade.activeSelf);
		Assert.All(Upgrade.mee.Cars, car => Assert.False(car.activeSelf));
		// From the menu the load waits about a second: Menu is still current at 0.9 s, and Level 1
		// has loaded by 1.1 s.
		Host.Run(0.9f);
		Assert.Equal("Menu", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Level 1", Application.loadedLevelName);

		// From inside a level, the same call loads the selected level with no time passing, Level
		// 2 here.
		GameManager.selectedlevel = 2;
		Upgrade.mee.UsingBike(1);
		Assert.Equal("Level 2", Application.loadedLevelName);
	}

	[Fact]
	public void ShopPage()
	{
		// Set before Launch: the stored price fills txt1, and noadsdata "true" makes the no-ads
		// icon unclickable.
		PlayerPrefs.SetString("noads", "$0.99");
		PlayerPrefs.SetString("noadsdata", "true");
		Scenes.Launch();
		UIManager ui = UIManager.Instance;
		// The first NewUI button is forced on, so the test can see the shop hide it.
		NewUI.Instance.buttons[0].SetActive(true);
		Page<Menu>(ui.Menu).OnShopClick();
		Host.Frame(0.02f);
		Shop shop = Shop.mee;
		Assert.False(NewUI.Instance.buttons[0].activeSelf);
		Assert.Equal("$0.99", shop.txt1.text);
		Assert.Equal("BUY", shop.txt2.text);
		Assert.False(shop.icn1.GetComponent<Button>().interactable);
		Assert.True(shop.icn2.GetComponent<Button>().interactable);

		// storeAnswersPaid is still false from the base constructor, so every purchase is refused:
		// a not-paid line is logged and none of the unlock keys is written.
		shop.OnNoAdsClick();
		shop.OnUnlockLevelsClick();
		shop.OnUnlockBikesClick();
		shop.OnUnlockBikesnLevelsClick();
		shop.OnFreeResume();
		Assert.Contains("unlockalllevels not paid", log.ToString());
		Assert.False(PlayerPrefs.HasKey(Complete.LOCKKEY) || PlayerPrefs.HasKey(Upgrade.UNLOCKBIKEKEY) || PlayerPrefs.HasKey("IMPOSSCARDRIKEY"));

		// timeScale is set to 0 first, so the test can see OnBackClick put it back to 1.
		Time.timeScale = 0;
		shop.OnBackClick();
		Assert.True(ui.Menu.activeSelf && !ui.Shop.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CoinLabel()
	{
		Scenes.Launch();
		Text label = Page<Menu>(UIManager.Instance.Menu)._displaycoins;
		// While the menu is showing, a change to SavedCoins reaches its label at once; once the
		// shop hides the menu, the label keeps the old 777.
		GameManager.SavedCoins = 777;
		Assert.Equal("777", label.text);
		UIManager.Instance.ShowShop();
		GameManager.SavedCoins = 5;
		Assert.Equal("777", label.text);
	}

	[Fact]
	public void MusicAndSounds()
	{
		Scenes.Launch();
		RPlayer player = RPlayer.Instance;
		AudioSource music = player.GetComponent<AudioSource>();
		// Music plays on launch, stops on the Loading page, and plays again when the shop is
		// shown.
		Assert.True(music.isPlaying);
		UIManager.Instance.ShowLoading();
		Assert.False(music.isPlaying);
		UIManager.Instance.ShowShop();
		Assert.True(music.isPlaying);

		// The clip sources are private fields read by name: clip 1 and clip 4 carry their
		// ParallelClip, and every source played is playing.
		player.PlayClip1();
		player.PlayClip3();
		player.PlayClip4();
		Assert.Same(player.ParallelClip1, Get<AudioSource>(player, "clip1source").clip);
		Assert.True(Get<AudioSource>(player, "clip1source").isPlaying);
		Assert.True(Get<AudioSource>(player, "clip3source").isPlaying);
		Assert.Same(player.ParallelClip4, Get<AudioSource>(player, "clip4source").clip);
		Assert.True(Get<AudioSource>(player, "clip4source").isPlaying);
	}

	[Fact]
	public void StartALevel()
	{
		// Car 2 is chosen before the level loads. It appears at Start as the only active entry of
		// cars (index 1), its material is col2, and the level manager's private player is its
		// controller.
		GameManager.selectedcar = 2;
		Level(1);
		GameObject car = Scenes.Car();
		Assert.Equal(GameObject.Find("Start").transform.position, car.transform.position);
		for (int i = 0; i < 10; i++)
			Assert.Equal(i == 1, car.GetComponent<CarSelector>().cars[i].activeSelf);
		UpgradeColors colors = car.GetComponent<UpgradeColors>();
		Assert.Equal(colors.col2, colors.mat.color);
		Assert.Same(car.GetComponent<RCC_CarControllerV3>(), Get<RCC_CarControllerV3>(Object.FindObjectOfType<LEVELMANAGER>(), "player"));

		// After currentcolor is set to 5 on the racer's car and the car respawns, the material
		// read through the first car's UpgradeColors shows col5 after one frame.
		Object.FindObjectOfType<GTARacer>().mycar.GetComponent<UpgradeColors>().currentcolor = 5;
		GTARacer.mee.Spawn();
		Host.Frame(0.02f);
		Assert.Equal(colors.col5, colors.mat.color);
	}

	[Fact]
	public void Checkpoints()
	{
		Level(1);
		// Child 0 of the point is its effect, and child 1 of that effect is a ring.
		GameObject point = GameObject.Find("CheckPoint 2");
		GameObject effect = point.transform.GetChild(0).gameObject;
		Transform ring = effect.transform.GetChild(1);
		// Entering stores the point's position for respawn, makes the point current, lifts the
		// ring to y 5, and sets the triggered index to 1, which is zero-based for CheckPoint 2.
		Scenes.Enter(point);
		Assert.Equal(point.transform.position, CheckPoint1.PlayerSavePos);
		Assert.Same(point, LEVELMANAGER.currentCheckpoint);
		Assert.Equal(5, ring.position.y);
		Assert.Equal(1, CheckPointController.obj.TriggeredIndex());
		Assert.Same(point.transform, CheckPointController.TrigPos());

		// A second entry leaves the ring at 5. The effect turns off about 3 s after entry: still
		// up at 2.9 s, down by 3.1 s.
		Scenes.Enter(point);
		Assert.Equal(5, ring.position.y);
		Host.Run(2.9f);
		Assert.True(effect.activeSelf);
		Host.Run(0.2f);
		Assert.False(effect.activeSelf);

		// Reset puts the index back to -1 and the triggered transform to null.
		CheckPointController.Reset();
		Assert.Equal(-1, CheckPointController.obj.TriggeredIndex());
		Assert.Null(CheckPointController.TrigPos());
	}

	[Fact]
	public void CrashAndPreFail()
	{
		Level(1);
		UIManager ui = UIManager.Instance;
		GameObject point = GameObject.Find("CheckPoint 1");
		Scenes.Enter(point);
		// The old car is kept so the test can see it destroyed, since a destroyed Unity object
		// compares false.
		GameObject old = Scenes.Car();
		// The death trigger brings up PreFail, not Fail.
		Scenes.Enter(GameObject.Find("Death Trigger"));
		Assert.True(ui.PreFail.activeSelf);
		Host.Frame(0.02f);

		PrefailPage prefail = PrefailPage.mee;
		// A free resume hides PreFail, destroys the old car, and spawns a new one at the last
		// checkpoint, which the car camera then follows.
		prefail.ContinueAftrFreeResume();
		Assert.False(ui.PreFail.activeSelf);
		Assert.False(old);
		GameObject car = Scenes.Car();
		Assert.Equal(point.transform.position, car.transform.position);
		Assert.Same(car, Object.FindObjectOfType<RCC_Camera>().playerCar);

		// Watching a video replaces the car again, at the same checkpoint.
		prefail.watchVideo();
		Assert.False(car);
		Assert.Equal(point.transform.position, Scenes.Car().transform.position);

		Scenes.Enter(GameObject.Find("Death Trigger"));
		// Closing PreFail after a second crash moves on to the Fail page.
		prefail.PrefailCloseButton();
		Assert.True(ui.Fail.activeSelf && !ui.PreFail.activeSelf);
	}

	[Fact]
	public void FailPage()
	{
		Level(3);
		UIManager.Instance.ShowFail();
		Host.Frame(0.02f);
		Fail fail = Fail.obj;
		// Cleared so that the Level 3 request made when the scene was loaded cannot satisfy the
		// retry check.
		log.GetStringBuilder().Clear();
		// Retry reloads the level being played: Loading shows and Level 3 is requested.
		fail.RetryBtnClicked();
		Assert.True(UIManager.Instance.Loading.activeSelf && !UIManager.Instance.Fail.activeSelf);
		Assert.True(Requested("Level 3"));

		// A non-zero save position lets the test see OnHomeClick reset it to zero before Menu
		// loads.
		CheckPoint1.PlayerSavePos = new Vector3(0, 0, 100);
		fail.OnHomeClick();
		Assert.Equal(Vector3.zero, CheckPoint1.PlayerSavePos);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void FinishAndComplete()
	{
		Scenes.Launch();
		Scenes.Play(1, 1);
		UIManager ui = UIManager.Instance;
		GameObject finish = GameObject.Find("Finish");
		// Finish is entered twice, but the 100-coin reward counts once; level 2 becomes selected,
		// and the 20-character lock string gains level 2.
		Scenes.Enter(finish);
		Assert.True(ui.Complete.activeSelf);
		Scenes.Enter(finish);
		Assert.Equal(100, GameManager.SavedCoins);
		Assert.Equal("100", Complete.mee._displaycoins.text);
		Assert.Equal(2, GameManager.selectedlevel);
		Assert.Equal("11000000000000000000", PlayerPrefs.GetString(Complete.LOCKKEY));

		// On Complete, the coins button opens the shop.
		Complete.mee.OnCoinsClick();
		Assert.True(ui.Shop.activeSelf && !ui.Complete.activeSelf);
		// Cleared so that Requested sees only what OnHomeClick asks for.
		log.GetStringBuilder().Clear();
		Complete.mee.OnHomeClick();
		Assert.True(Requested("Menu"));

		// Next from a loaded Level 2 goes to the Menu scene, which opens on LevelSelection after
		// Follow.
		Load("Level 2");
		Complete.mee.OnNextClick();
		Assert.Equal("Menu", Application.loadedLevelName);
		Scenes.Follow();
		Assert.True(UIManager.Instance.LevelSelection.activeSelf);
	}

	[Fact]
	public void PausePage()
	{
		Scenes.Launch();
		Scenes.Play(1, 1);
		UIManager ui = UIManager.Instance;
		GameObject tap = GameObject.Find("Pause Button");
		Pause pause = Page<Pause>(ui.Pause);
		// The pause button reacts to OnMouseDown, sent as a message here: it shows Pause and stops
		// time.
		tap.SendMessage("OnMouseDown");
		Assert.True(ui.Pause.activeSelf);
		Assert.Equal(0, Time.timeScale);
		pause.OnContinueClick();
		Assert.False(ui.Pause.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.True(RPlayer.Instance.GetComponent<AudioSource>().isPlaying);

		// A checkpoint is entered first so the reset can be seen. Replay clears the triggered
		// index and save position, restores time, and requests Level 1 behind Loading.
		Scenes.Enter(GameObject.Find("CheckPoint 1"));
		tap.SendMessage("OnMouseDown");
		log.GetStringBuilder().Clear();
		pause.OnReplayClick();
		Assert.True(ui.Loading.activeSelf);
		Assert.True(Requested("Level 1"));
		Assert.Equal(-1, CheckPointController.obj.TriggeredIndex());
		Assert.Equal(Vector3.zero, CheckPoint1.PlayerSavePos);
		Assert.Equal(1, Time.timeScale);

		// While Fail is up, tapping pause does nothing: no Pause page appears and time keeps
		// running.
		ui.ShowFail();
		tap.SendMessage("OnMouseDown");
		Assert.False(ui.Pause.activeSelf);
		Assert.Equal(1, Time.timeScale);

		// ShowContinue restarts time from 0 and hides Fail.
		Time.timeScale = 0;
		CheckPointContinue.ShowContinue();
		Assert.Equal(1, Time.timeScale);
		Assert.False(ui.Fail.activeSelf);

		// Home also clears checkpoint state before Menu loads.
		Scenes.Enter(GameObject.Find("CheckPoint 1"));
		pause.OnHomeClick();
		Assert.Equal(-1, CheckPointController.obj.TriggeredIndex());
		Assert.Equal(Vector3.zero, CheckPoint1.PlayerSavePos);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void HelpScreens()
	{
		// Help with level 2 selected: at 1.5 s the image alpha is 0.9 and nothing has been
		// requested; by 3.5 s the help key is stored and Level 2 is requested.
		GameManager.selectedlevel = 2;
		GameObject go = Build(out Help help);
		help.helpimg = go.AddComponent<Image>();
		go.SetActive(true);
		Host.Run(1.5f);
		Assert.Equal(0.9f, help.helpimg.color.a, 4);
		Assert.False(Requested("Level 2"));
		Host.Run(2f);
		Assert.Equal("keysetted", PlayerPrefs.GetString("bmxracerhelpkey"));
		Assert.True(Requested("Level 2"));

		// Prefs are cleared so help1 starts without the key; within 2.6 s it stores the key and
		// requests Level 2.
		PlayerPrefs.DeleteAll();
		go = Build(out help1 other);
		go.SetActive(true);
		Host.Run(2.6f);
		Assert.Equal("keysetted", PlayerPrefs.GetString("bmxracerhelpkey"));
		Assert.True(Requested("Level 2"));

		go = Build(out InGameHelp inGame);
		// The in-game help image stays hidden until about 5 s (between 4.9 and 5.1), then shows at
		// full alpha.
		inGame.Imagee = Scenes.Make("Help Image", null);
		Image image = inGame.Imagee.AddComponent<Image>();
		go.SetActive(true);
		Host.Run(4.9f);
		Assert.False(inGame.Imagee.activeSelf);
		Host.Run(0.2f);
		Assert.True(inGame.Imagee.activeSelf);
		Assert.Equal(1, image.color.a);
		// Two seconds later it is turned to z 350; five more fade it to 0, and two more hide it.
		Host.Run(2f);
		Assert.Equal(350, inGame.Imagee.transform.eulerAngles.z);
		Host.Run(5f);
		Assert.Equal(0, image.color.a);
		Host.Run(2f);
		Assert.False(inGame.Imagee.activeSelf);

		// A second helper, with no Image component on its image, is still hidden at 6 s, past the
		// point where the first one appeared.
		go = Build(out InGameHelp again);
		again.Imagee = Scenes.Make("Help Image", null);
		go.SetActive(true);
		Host.Run(6f);
		Assert.False(again.Imagee.activeSelf);

		// HideHelpImg hides its own object at about 3 s.
		go = Build(out HideHelpImg hide);
		go.SetActive(true);
		Host.Run(2.9f);
		Assert.True(go.activeSelf);
		Host.Run(0.2f);
		Assert.False(go.activeSelf);
	}

	[Fact]
	public void LevelTimer()
	{
		// The timer fills the Image on its own object, and the same object carries the Text.
		GameObject go = Build(out TimeDisplay timer);
		Image fill = go.AddComponent<Image>();
		timer.timeText = go.AddComponent<Text>();
		go.SetActive(true);
		// At 15.02 s the fill is about half and the text starts with 14.9. This matches a 30 s
		// countdown: 30 − 15.02 = 14.98, and 14.98 / 30 ≈ 0.499.
		Host.Run(15.02f);
		Assert.InRange(fill.fillAmount, 0.49f, 0.51f);
		Assert.StartsWith("Time : 14.9", timer.timeText.text);
		// At about 31 s the fill has gone below 0, and the text stops changing for at least
		// another second.
		Host.Run(16f);
		Assert.True(fill.fillAmount < 0);
		string last = timer.timeText.text;
		Host.Run(1f);
		Assert.Equal(last, timer.timeText.text);
	}

	[Fact]
	public void SpinningProps()
	{
		GameObject car = Build(out MaseratiCarRotate maserati);
		GameObject cars = Build(out NewCarsRotate newCars);
		GameObject planes = Build(out PlanesRot planesRot);
		GameObject ring = Build(out RingRotate ringRotate);
		GameObject wheels = Build(out WheelsRot wheelsRot);
		foreach (GameObject go in new[] { car, cars, planes, ring, wheels })
			go.SetActive(true);
		// Ten 0.02 s frames give 10° for the Maserati and the planes, 5° for the car set and the
		// ring (the ring on z), and 13000° on x for the wheels, which reads back as 13000 % 360 =
		// 40.
		for (int i = 0; i < 10; i++)
			Host.Frame(0.02f);
		Assert.Equal(10, car.transform.eulerAngles.y);
		Assert.Equal(5, cars.transform.eulerAngles.y);
		Assert.Equal(10, planes.transform.eulerAngles.y);
		Assert.Equal(5, ring.transform.eulerAngles.z);
		Assert.Equal(13000 % 360, wheels.transform.eulerAngles.x);
	}

	[Fact]
	public void Cameras()
	{
		GameObject go = Build(out CameraDelay delay);
		delay.Cam = Scenes.Make("Camera", null);
		delay.Cam.SetActive(false);
		go.SetActive(true);
		// CameraDelay turns its camera on at about 10 s: off at 9.9 s, on by 10.1 s.
		Host.Run(9.9f);
		Assert.False(delay.Cam.activeSelf);
		Host.Run(0.2f);
		Assert.True(delay.Cam.activeSelf);

		GameObject player = Scenes.Make("Car", null);
		// The trigger bodies used below come from this Player-tagged car.
		player.tag = "Player";
		Collider body = player.AddComponent<Collider>();
		GameObject assets = Scenes.Make("Assets", null);
		assets.SetActive(false);
		go = Build(out CameraRot rot);
		rot.CameraPos = Scenes.Make("Camera Position", assets);
		go.SetActive(true);
		// GameObject.Find returns only active objects, so finding Camera Position shows the
		// trigger made it reachable, although it started under the inactive Assets.
		go.SendMessage("OnTriggerEnter", body);
		Assert.NotNull(GameObject.Find("Camera Position"));

		go = Build(out TopAngleCamera top);
		top.target = Scenes.Make("Target", null).transform;
		// The target lies on +x, so turning toward it gives a y angle of 90.
		top.target.position = new Vector3(10, 0, 0);
		go.SetActive(true);
		go.SendMessage("OnTriggerEnter", body);
		Assert.Equal(90, go.transform.eulerAngles.y, 3);

		RCC_Camera carCamera = Scenes.Add<RCC_Camera>("Car Camera", null);
		go = Build(out RingTriggerPnt ringTrigger);
		go.SetActive(true);
		// After 0.6 s, a trigger entry sets the car camera's switch count to 5.
		Host.Run(0.6f);
		go.SendMessage("OnTriggerEnter", body);
		Assert.Equal(5, carCamera.cameraSwitchCount);

		GameObject rig = Scenes.Make("Intro Rig", null);
		rig.SetActive(false);
		TweenCamera tween = Scenes.Add<TweenCamera>("Intro Camera", rig);
		// After one frame the rig stands at the last cube's position.
		tween.Cubes = new[] { Scenes.Make("Point 1", null), Scenes.Make("Point 2", null) };
		tween.Cubes[1].transform.position = new Vector3(5, 10, 20);
		rig.SetActive(true);
		Host.Frame(0.02f);
		Assert.Equal(new Vector3(5, 10, 20), rig.transform.position);
	}

	[Fact]
	public void Props()
	{
		GameObject ball = Build(out BallDelay delay);
		Rigidbody rb = ball.AddComponent<Rigidbody>();
		ball.SetActive(true);
		GameObject player = Scenes.Make("Car", null);
		player.tag = "Player";
		// Only a collision with the Player-tagged object makes the ball kinematic; hitting the
		// rock leaves isKinematic false.
		ball.SendMessage("OnCollisionEnter", new Collision { gameObject = Scenes.Make("Rock", null) });
		Assert.False(rb.isKinematic);
		ball.SendMessage("OnCollisionEnter", new Collision { gameObject = player });
		Assert.True(rb.isKinematic);

		GameObject agent = Build(out navigationScript nav);
		NavMeshAgent navAgent = agent.AddComponent<NavMeshAgent>();
		nav.FinishPoint = Scenes.Make("Finish", null);
		nav.FinishPoint.transform.position = new Vector3(0, 0, 400);
		agent.SetActive(true);
		// The agent's destination follows the finish point every frame, including after the point
		// moves.
		Host.Frame(0.02f);
		Assert.Equal(new Vector3(0, 0, 400), navAgent.destination);
		nav.FinishPoint.transform.position = new Vector3(5, 0, 410);
		Host.Frame(0.02f);
		Assert.Equal(new Vector3(5, 0, 410), navAgent.destination);

		GameObject lamp = Build(out LightController light);
		Light bulb = lamp.AddComponent<Light>();
		// The private fields are set by name before activation.
		Scenes.Set(light, "isLight", true);
		Scenes.Set(light, "endValue", 100f);
		Scenes.Set(light, "maxIntensity", 8f);
		lamp.transform.eulerAngles = new Vector3(30, 0, 0);
		lamp.SetActive(true);
		// With isLight on, the bulb reads 0.3 at an x angle of 30° and is still 0.3 at 70°.
		Host.Frame(0.02f);
		Assert.Equal(0.3f, bulb.intensity, 4);
		lamp.transform.eulerAngles = new Vector3(70, 0, 0);
		Host.Frame(0.02f);
		Assert.Equal(0.3f, bulb.intensity, 4);

		// Without isLight, the component changes its object's scale: at 30° with maxIntensity 10,
		// the x and z scale come out at 2.7.
		GameObject shade = Build(out LightController scaler);
		Scenes.Set(scaler, "endValue", 100f);
		Scenes.Set(scaler, "maxIntensity", 10f);
		shade.transform.eulerAngles = new Vector3(30, 0, 0);
		shade.SetActive(true);
		Host.Frame(0.02f);
		Assert.Equal(2.7f, shade.transform.localScale.x, 4);
		Assert.Equal(2.7f, shade.transform.localScale.z, 4);
	}
}
