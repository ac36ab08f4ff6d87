/*
 * Builds the Menu scene's and a level scene's object trees in code, sets the game scripts' fields
 * on them, and swaps one tree for the other when Application.loadedLevelName changes. `scene`
 * holds the current root and `built` the level name it was made for, and Follow compares the two,
 * so a script's LoadLevel call takes effect only once Follow runs. Each builder makes its root
 * inactive, adds and wires everything, then activates it. That way Awake and OnEnable of every
 * script on an active path run after all fields are set. Launch, Play and Enter then press menu
 * buttons and touch triggers as a player would, advancing time through Host between steps.
 */
using System.Reflection;
using LI.Core.Scripts.UI;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does what Unity does with the game's scenes: builds the objects that the Menu scene and a level
/// scene hold, wires the scripts' Inspector fields, and activates them. Objects carry no art.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// A destroyed root converts to false, so Follow rebuilds a destroyed root even under the same
	/// name.
	/// </summary>
	static GameObject scene;
	static string built;

	/// <summary>
	/// The launch: the services that live through every scene, then the Menu scene. RPlayer hides
	/// every page as it starts, so the game shows the Menu scene once more, with its music.
	/// </summary>
	public static void Launch()
	{
		Services();
		scene = MenuScene();
		built = Application.loadedLevelName;
		// One 0.02 s frame runs Start and Update for the services and this first Menu before the
		// Menu is replaced.
		Host.Frame(0.02f);
		Application.LoadLevel("Menu");
		// "Menu" now differs from the name recorded above, so Follow destroys the first Menu root
		// and builds a fresh one. The services survive because they are not stored in `scene`.
		Follow();
		Host.Frame(0.02f);
	}

	/// <summary>
	/// Builds the scene last requested through Application.LoadLevel in place of the one before.
	/// </summary>
	public static void Follow()
	{
		// Nothing is rebuilt while the requested name matches and its root is alive, so calling
		// Follow twice in a row does nothing the second time.
		if (Application.loadedLevelName == built && scene)
			return;
		built = Application.loadedLevelName;
		if (scene != null)
			Object.Destroy(scene);
		scene = built == "Menu" ? MenuScene() : LevelScene();
	}

	/// <summary>
	/// From the menu: Play, the level's icon, then the car in the garage; the level is built.
	/// </summary>
	public static void Play(int level, int car)
	{
		UIManager.Instance.Menu.GetComponent<Menu>().OnPlayClick();
		// Each Run advances game time in 0.02 s frames, so Invokes and coroutines started by a
		// click fall due before the next click.
		Host.Run(0.6f);
		UIManager.Instance.LevelSelection.GetComponent<SelectLevel>().OnIconClick(level);
		Host.Run(0.1f);
		UIManager.Instance.Upgrade.GetComponent<Upgrade>().UsingBike(car);
		Host.Run(1.1f);
		// Builds whatever scene the scripts have requested by now. If none was requested, the Menu
		// stays.
		Follow();
		Host.Run(0.1f);
	}

	/// <summary>
	/// Moves the player's car into a trigger: its body (tagged Player) and its CarTrigger enter.
	/// </summary>
	public static void Enter(GameObject trigger)
	{
		GameObject car = Car();
		// Moving the car first lets a trigger script that reads the car's position find it at the
		// trigger. A null trigger, as Find gives for a name that is not active, throws here.
		car.transform.position = trigger.transform.position;
		trigger.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
		// Child 0 is the CarTrigger, because LevelScene adds it before the ten bodies.
		trigger.SendMessage("OnTriggerEnter", car.transform.GetChild(0).GetComponent<Collider>());
	}

	public static GameObject Car()
	{
		// FindObjectOfType skips inactive objects, so this throws while the level's Assets object,
		// created inactive, has not been activated.
		return Object.FindObjectOfType<RCC_CarControllerV3>().gameObject;
	}

	public static GameObject Make(string name, GameObject parent)
	{
		var go = new GameObject(name);
		// A new object is active, sits at the origin, and becomes its parent's last child. Enter
		// and the Wake walk depend on that child order.
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	public static T Add<T>(string name, GameObject parent) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// Sets an Inspector field, private ones included, as the scene's saved values do.
	/// </summary>
	public static void Set(object target, string field, object value)
	{
		// GetField finds fields declared on the runtime type and public inherited ones, but not
		// private fields of a base class. A missing name gives null, and the call throws.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	/// <summary>
	/// GirlGameConfigs, BribeviaMoreGames, NewUI and RPlayer, kept through scene loads.
	/// </summary>
	public static void Services()
	{
		GameObject root = Make("Services", null);
		// The root stays inactive until the buttons and clips are assigned, so the scripts' Awake
		// sees them.
		root.SetActive(false);
		root.AddComponent<GirlGameConfigs>();
		root.AddComponent<BribeviaMoreGames>();
		root.AddComponent<NewUI>().buttons = new[] { Make("Unlock All", root), Make("New Cars", root) };
		RPlayer player = root.AddComponent<RPlayer>();
		player.music = new AudioClip { name = "music" };
		player.ParallelClip1 = new AudioClip { name = "click" };
		player.ParallelClip2 = new AudioClip { name = "fail" };
		player.ParallelClip3 = new AudioClip { name = "complete" };
		player.ParallelClip4 = new AudioClip { name = "prefail" };
		root.SetActive(true);
	}

	static GameObject MenuScene()
	{
		GameObject root = Make("Menu", null);
		root.SetActive(false);
		UIManager ui = Ui(root, true);
		ui.showingpage = UIManager.DefaultPage.showMenu;
		GameObject upgradeNew = Make("Upgrade New", root);

		Menu menu = ui.Menu.AddComponent<Menu>();
		menu._displaycoins = Add<Text>("Coins", ui.Menu);
		// CoinsStatus sits on the Coins text object itself and gets that Text through its private
		// coinText field.
		Set(menu._displaycoins.gameObject.AddComponent<CoinsStatus>(), "coinText", menu._displaycoins);
		menu.OnBtn = Make("Sound On", ui.Menu);
		menu.OffBtn = Make("Sound Off", ui.Menu);
		menu.playbtn = Make("Play", ui.Menu);
		menu.Upgrade_New = upgradeNew;

		Setting setting = ui.Setting.AddComponent<Setting>();
		setting.OnBtn = Make("Sound On", ui.Setting);
		setting.OffBtn = Make("Sound Off", ui.Setting);

		Upgrade garage = ui.Upgrade.AddComponent<Upgrade>();
		garage.lockrs = new GameObject[10];
		garage.Cars = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			garage.lockrs[i] = Make("Locker " + (i + 1), ui.Upgrade);
			Make("Locked", garage.lockrs[i]);
			Make("Open", garage.lockrs[i]);
			// The cars hang under the root rather than the Upgrade page, so hiding the page leaves
			// them active. Fields car1 to car10 hold the same objects as Cars[0] to Cars[9].
			garage.Cars[i] = Make("Car " + (i + 1), root);
			Set(garage, "car" + (i + 1), garage.Cars[i]);
		}
		garage.nxt = Add<Button>("Next", ui.Upgrade);
		garage.prev = Add<Button>("Prev", ui.Upgrade);
		garage._displaycoins = Add<Text>("Coins", ui.Upgrade);
		garage.UACInApp = Add<Button>("Unlock All Cars", ui.Upgrade);
		garage.Fshare = Add<Button>("Share", ui.Upgrade);
		garage.Upgrade_New = upgradeNew;

		Shop shop = ui.Shop.AddComponent<Shop>();
		GameObject[] icons = new GameObject[4];
		Text[] prices = new Text[4];
		for (int i = 0; i < 4; i++)
		{
			icons[i] = Add<Button>("Item " + (i + 1), ui.Shop).gameObject;
			Make("Icon", icons[i]);
			prices[i] = Add<Text>("Price", icons[i]);
		}
		shop.icn1 = icons[0];
		shop.icn2 = icons[1];
		shop.icn3 = icons[2];
		shop.icn4 = icons[3];
		shop.txt1 = prices[0];
		shop.txt2 = prices[1];
		shop.txt3 = prices[2];
		shop.txt4 = prices[3];
		shop.car1 = garage.Cars[0];

		SelectLevel levels = ui.LevelSelection.AddComponent<SelectLevel>();
		levels.LRoot = Make("Levels", ui.LevelSelection);
		levels.vids = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			Make("Lock", Add<Button>("Level " + (i + 1), levels.LRoot).gameObject);
			levels.vids[i] = Make("Video " + (i + 1), ui.LevelSelection);
			Add<Text>("Count", Make("Badge", levels.vids[i]));
		}
		levels.unlockbtn = Add<Button>("Unlock All", ui.LevelSelection);
		levels._displaycoins = Add<Text>("Coins", ui.LevelSelection);
		levels.MenuSet = Make("Menu Set", root);
		levels.UpgradeCam = Add<Camera>("Upgrade Camera", root);
		root.SetActive(true);
		return root;
	}

	static GameObject LevelScene()
	{
		GameObject root = Make("Level", null);
		root.SetActive(false);
		UIManager ui = Ui(root, false);
		ui.showingpage = UIManager.DefaultPage.None;
		ui.Pause.AddComponent<Pause>();
		ui.PreFail.AddComponent<PrefailPage>();
		ui.Fail.AddComponent<Fail>();
		Complete complete = ui.Complete.AddComponent<Complete>();
		complete._displaycoins = Add<Text>("Coins", ui.Complete);
		complete.nxt = Make("Next", ui.Complete);
		Add<OnMouseDownN>("Pause Button", root);

		GameObject assets = Make("Assets", root);
		// Assets starts inactive, so the car's scripts get no Awake until something activates it.
		assets.SetActive(false);
		GameObject car = Make("Car", assets);
		car.tag = "Player";
		car.AddComponent<Collider>();
		car.AddComponent<RCC_CarControllerV3>();
		// CarTrigger is the car's first child, the one Enter reaches with GetChild(0), and the ten
		// bodies follow at indexes 1 to 10.
		Add<Collider>("CarTrigger", car);
		CarSelector selector = car.AddComponent<CarSelector>();
		selector.cars = new GameObject[10];
		for (int i = 0; i < 10; i++)
			selector.cars[i] = Make("Body " + (i + 1), car);
		UpgradeColors colors = car.AddComponent<UpgradeColors>();
		colors.mat = new Material();
		colors.col1 = new Color(1, 0, 0, 1);
		colors.col2 = new Color(0, 1, 0, 1);
		colors.col3 = new Color(0, 0, 1, 1);
		colors.col4 = new Color(1, 1, 0, 1);
		colors.col5 = new Color(0, 1, 1, 1);

		GTARacer racer = Add<GTARacer>("GTARacer", root);
		racer.mycar = car;
		racer.spawnPoint = Make("Spawn Point", root).transform;
		Set(racer, "initPosition", Make("Start", root).transform);
		Add<RCC_Camera>("Car Camera", root);
		Add<LEVELMANAGER>("Level Manager", root);
		GameObject checkpoints = Add<CheckPointController>("CheckPoints", root).gameObject;
		for (int i = 0; i < 2; i++)
		{
			GameObject point = Make("CheckPoint " + (i + 1), checkpoints);
			// Checkpoints sit at z 100 and 200, the death trigger at z 250 and the finish at z
			// 400. Only Enter uses these positions, by copying them to the car.
			point.transform.position = new Vector3(0, 0, 100 * (i + 1));
			point.AddComponent<CheckPoint>();
			point.AddComponent<CheckPoint1>().checkpoint = point;
			GameObject effect = Make("Effect", point);
			Make("Glow", effect);
			Make("Ring", effect).transform.position = point.transform.position;
		}
		Add<DeathTrigger>("Death Trigger", root).transform.position = new Vector3(0, -20, 250);
		Add<LCCheck>("Finish", root).transform.position = new Vector3(0, 0, 400);
		root.SetActive(true);
		return root;
	}

	// The pages, saved active in the Menu scene and hidden in a level, wake before the UIManager.
	static UIManager Ui(GameObject root, bool pagesActive)
	{
		UIManager ui = Add<UIManager>("UIManager", root);
		foreach (string page in new[] { "Menu", "Setting", "Shop", "LevelSelection", "Upgrade", "Pause", "Fail", "Complete", "Loading", "PreFail", "Steering", "SButtons" })
		{
			GameObject go = Make(page, root);
			go.SetActive(pagesActive);
			// UIManager must have a field named exactly as each page string.
			Set(ui, page, go);
		}
		ui.WatchVideoButton = Make("Watch Video", ui.PreFail);
		ui.FreeResumeButton = Make("Free Resume", ui.PreFail);
		ui.ContinueBtn = Make("Continue", ui.PreFail);
		// Setting the same parent again moves the UIManager object to the end of root's children,
		// so activating root wakes the pages first.
		ui.transform.parent = root.transform;
		return ui;
	}
}
