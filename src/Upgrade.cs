/*
 * Runs a selection screen for ten cars that shows one car at a time with its lock overlay and
 * handles browsing, buying, unlocking and starting the chosen level. Lock state lives in a
 * ten-entry PlayerPrefsX bool array where true means locked, and car 1 is always reported
 * unlocked. ConditionalCar is the shared redraw step: navigation, purchases and UnlockAllBikes_int
 * change selectedcar or the stored array and then call it. Coin balances come from
 * GameManager.SavedCoins and are shown through _displaycoins. Choosing a car records it in
 * GameManager and loads the scene named after the selected level.
 */
using UnityEngine;
using UnityEngine.UI;

public class Upgrade : MonoBehaviour {

	/// <summary>
	/// Lock overlays, one per car, at indexes 0 to 9 for cars 1 to 10; ConditionalCar treats child
	/// 0 as the locked view and child 1 as the unlocked view.
	/// </summary>
	public GameObject[] lockrs;
	/// <summary>
	/// Car models matching lockrs index for index; ConditionalCar walks indexes 0 to 9 of both, so
	/// each needs at least ten entries.
	/// </summary>
	public GameObject[] Cars;
	
	public  Button  nxt;
	public  Button prev;
	public  Text _displaycoins;
	public Button unlockall;
	public Button UACInApp;
	public	static 	string UNLOCKBIKEKEY = "CARUNLOCKERSKEY";
	public GameObject Upgrade_New;
	public GameObject carnameText1;
	public GameObject carnameText2;
	public GameObject carnameText3;
	public GameObject carnameText4;
	public GameObject carnameText5;
	[Header("Anim Prop")]
	public GameObject title;
	private GameObject watchvid;
	public GameObject back;
	public GameObject coins;
	public GameObject cst1;
	public GameObject cst2;
	public GameObject cst3;
	public GameObject cst4;
	public GameObject cst5;
	public GameObject cst6;
	public GameObject cst7;
	public GameObject cst8;
	public GameObject cst9;
	public GameObject cst10;
	public Text[] vtext;
	/// <summary>
	/// One-based number of the car on screen; car n uses entry n-1 of lockrs and Cars.
	/// </summary>
	private int selectedcar = 1;
    
    /// <summary>
    /// Set in Awake so OnEnable and OnBuyClick can reach this screen through a static field.
    /// </summary>
    public static Upgrade mee;
    public static Upgrade Instance;
    /// <summary>
    /// 1 when the displayed car is unlocked and 0 when it is locked; ConditionalCar, OnBuyClick and
    /// UsingBike rewrite it.
    /// </summary>
    public static int selectedCarUnlocked = 0;
    /// <summary>
    /// Zero-based index of the car a rewarded video was requested for, e.g. car 6 is stored as 5.
    /// </summary>
    int currentWatchIndex;
    public static bool IMPOSSCARDRIKEY;
    public Button Fshare;

	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	public GameObject car9;
	public GameObject car10;
    public Camera UpgradeCamera;
    void Awake()
    {
         print("*****");
        mee = this;
       

    }
    // Use this for initialization
    void Start () 
	{
        Menu.PageCount = 3;
        // Draws the starting car before the arrows are set, so the screen opens on car 1 with its
        // lock overlay.
        ConditionalCar(selectedcar);

		// Disables whichever arrow would step outside cars 1 to 10; any middle car gets both
		// arrows.
		if (selectedcar == 1) {

			Debug.Log ("============");
			prev.interactable = false;
			nxt.interactable = true;
		} else if (selectedcar == 10) {
			prev.interactable = true;
			nxt.interactable = false;
		} else {

			prev.interactable = true;
			nxt.interactable = true;
		}


       
		if (_displaycoins) 
		{	
			_displaycoins.text = GameManager.SavedCoins.ToString();
		}

        // The defaults passed ask for ten true entries when nothing is saved, so every car starts
        // locked. The unlock-all button is hidden first and shown again if any entry is still
        // locked.
        var allbool= PlayerPrefsX.GetBoolArray("IMPOSSCARDRIKEY", true, 10);
        UACInApp.gameObject.SetActive(false);
        for(int i=0;i< allbool.Length; i++)
        {
            if(allbool[i])
            UACInApp.gameObject.SetActive(true);
        }
	}

	void OnEnable(){

		if (PlayerPrefs.GetString (UNLOCKBIKEKEY) == "1111111111") {

		}


		// Invoke looks the method up by name when it fires, so this string must match a method on
		// this component.
		Invoke("EnableButtons", 2) ;
		// Shows the first car model again each time the screen is enabled, because CarDeactivate
		// hides every model when leaving.
		if (mee) {
			mee.car1.gameObject.SetActive (true);
		}

        Upgrade_New.gameObject.SetActive(true);
        if (GirlGameConfigs.mee)
        {
            GirlGameConfigs.mee.showRotationAds(1, AdsPageType.upgradeOrLevelSelection, false);
        }
    }



   



    public void UpdateCoins()
	{
		if (_displaycoins) 
		{
			_displaycoins.text = GameManager.SavedCoins.ToString (); 
		}
	}



	public  void UnlockAllBikes()
	{
	}


	/// <summary>
	/// Redraws the screen for car no (1 to 10): hides all ten lockers and models, shows entry no-1
	/// of each, and picks the locker child by lock state. For example, no 4 shows lockrs[3] and
	/// Cars[3] and asks IsBikeLocked(4). A value outside 1 to 10 matches no branch and leaves the
	/// screen as it was.
	/// </summary>
	public void ConditionalCar(int no ) {

		if (no == 1) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [0].SetActive (true);
			Cars [0].SetActive (true);
            // Locked means child 0 on, child 1 off and selectedCarUnlocked 0; unlocked is the
            // reverse with 1. The other nine branches repeat this for their own index.
            if (IsBikeLocked(1))
            {
                lockrs[0].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[0].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                lockrs[0].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[0].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }
		}

		else 

			if (no == 2) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [1].SetActive (true);
			Cars [1].SetActive (true);
            if (IsBikeLocked(2))
            {
                lockrs[1].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[1].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                lockrs[1].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[1].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }

		} else 

			if (no == 3) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [2].SetActive (true);
			Cars [2].SetActive (true);
            if (IsBikeLocked(3))
            {
                lockrs[2].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[2].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                lockrs[2].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[2].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }
        }
            
            else

			if (no == 4) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [3].SetActive (true);
			Cars [3].SetActive (true);
            if (IsBikeLocked(4))
            {
                lockrs[3].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[3].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                print("4th CAR UNLOCKED");
                lockrs[3].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[3].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }
        }
		
		else 
			if (no == 5) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [4].SetActive (true);
			Cars [4].SetActive (true);
            if (IsBikeLocked(5))
            {
                lockrs[4].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[4].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                lockrs[4].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[4].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }
        }
				else
				if (no == 6) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [5].SetActive (true);
			Cars [5].SetActive (true);
            if (IsBikeLocked(6))
            {
                lockrs[5].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[5].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                lockrs[5].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[5].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }
        }
				else
					if (no == 7) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [6].SetActive (true);
			Cars [6].SetActive (true);
            if (IsBikeLocked(7))
            {
                lockrs[6].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[6].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                lockrs[6].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[6].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }
        }
						
					else
				if (no == 8) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [7].SetActive (true);
			Cars [7].SetActive (true);
            if (IsBikeLocked(8))
            {
                lockrs[7].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[7].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                lockrs[7].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[7].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }
        }
				else
					if (no == 9) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [8].SetActive (true);
			Cars [8].SetActive (true);
            if (IsBikeLocked(9))
            {
                lockrs[8].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[8].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                lockrs[8].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[8].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }
        }
						else
						if (no == 10) {

			for (int i = 0; i < 10; i++) {
				lockrs [i].SetActive (false);
				Cars [i].SetActive (false);
			}
			lockrs [9].SetActive (true);
			Cars [9].SetActive (true);
            if (IsBikeLocked(10))
            {
                lockrs[9].transform.GetChild(0).gameObject.SetActive(true);
                lockrs[9].transform.GetChild(1).gameObject.SetActive(false);
                selectedCarUnlocked = 0;
            }
            else
            {
                lockrs[9].transform.GetChild(0).gameObject.SetActive(false);
                lockrs[9].transform.GetChild(1).gameObject.SetActive(true);
                selectedCarUnlocked = 1;
            }
        }
    }



   



    /// <summary>
    /// Hides all car models before this object is deactivated, then plays the click sound and
    /// returns to level selection; the sound and the level selection are skipped when their
    /// singleton is absent.
    /// </summary>
    public void OnBackClick()
	{
		if (this.gameObject) 
		{	
			CarDeactivate();
		}
		if (RPlayer.Instance) 
		{
			RPlayer.Instance.PlayClip1 ();
		}
		this.gameObject.SetActive (false);
		if (UIManager.Instance) 
		{
			UIManager.Instance.ShowLevelSelection ();
		}
	}

	/// <summary>
	/// Opens the shop and hides the models; the coin label refresh and ShowUpgrade run only when
	/// RPlayer.Instance exists.
	/// </summary>
	public void OnCoinsClick()
	{
        UIManager.Instance.ShowShop ();
        CarDeactivate();
		if (RPlayer.Instance) 
		{
			RPlayer.Instance.PlayClip1 ();
			_displaycoins.text = GameManager.SavedCoins.ToString ();

			UIManager.Instance.ShowUpgrade ();
            print("******");
        }
	}

	public void OnSettingClick()
	{	
		// Resets the time scale to 1 so the settings screen runs at normal speed even if time was
		// stopped.
		Time.timeScale = 1f;

		UIManager.Instance.ShowSettings ();
        CarDeactivate();
		if (NewUI.Instance) {
			NewUI.Instance.HideNewAllUI ();
		}
    }

	public void OnVideo_200_Coins(){
		if (RPlayer.Instance) 
		{
			RPlayer.Instance.PlayClip1 ();
		}
	}

	/// <summary>
	/// Steps one car back and redraws it; landing on car 1 disables prev, and next is re-enabled on
	/// every step back.
	/// </summary>
	public void OnPrevBikeClick()
	{
		if (selectedcar < 1) 
		{
			selectedcar = 1;
		}
		else
		{
			selectedcar -= 1;
		}
		ConditionalCar (selectedcar);
		Debug.Log ("selected bikd prev:" + selectedcar);
		if (selectedcar == 1) 
		{
			prev.interactable = false;
			nxt.interactable=  true;
		}
		else 
		{
			Debug.Log ("selectedcar::" + nxt.interactable);
			nxt.interactable = true;

		}
		if (RPlayer.Instance) 
		{
			RPlayer.Instance.PlayClip1 ();
		}
	}

	/// <summary>
	/// Steps one car forward, clamped at 10, and redraws it; for example, 9 becomes 10, which turns
	/// next off and leaves prev on.
	/// </summary>
	public void OnNextBikeClick()
	{
		selectedcar += 1;
		if (selectedcar >= 10) 
		{
			selectedcar = 10;
		}
		ConditionalCar (selectedcar);
		Debug.Log ("selected bikd nxt:" + selectedcar);
		if (selectedcar >= 10) 
		{
			nxt.interactable = false;
			prev.interactable = true;
		}
		else 
		{
			prev.interactable = true;
		}
        if (RPlayer.Instance)
        {
            RPlayer.Instance.PlayClip1();
        }
    }

	/// <summary>
	/// Unlocks car carno for its price and redraws it. Car 2 has no coin cost and goes through a
	/// share call; cars 3 to 10 cost 500 times (carno minus 2), from 500 for car 3 to 4000 for car
	/// 10. With too few coins nothing is deducted or unlocked, e.g. 1200 coins buys car 4 and
	/// leaves 200, but cannot buy car 5 at 1500.
	/// </summary>
	public void OnBuyClick(int carno)
	{
		if (carno == 2) 
		{
            GirlGameConfigs.mee.shareFB(string.Empty);
            UnlockBikeNo(carno);
            ConditionalCar(carno);
            selectedCarUnlocked = 1;
            print("CLICKED car no 2..unlocked..");
        }
		if (carno == 3 && GameManager.SavedCoins >= 500) 
		{
			GameManager.SavedCoins -= 500;
			UnlockBikeNo (carno);
			ConditionalCar (carno);
			selectedCarUnlocked = 1;
		}
		if (carno == 4 && GameManager.SavedCoins >= 1000) 
		{
			GameManager.SavedCoins -= 1000;
			UnlockBikeNo (carno);
			ConditionalCar (carno);
			selectedCarUnlocked = 1;
		}
		if (carno == 5 && GameManager.SavedCoins >= 1500) 
		{
			GameManager.SavedCoins -= 1500;
			UnlockBikeNo (carno);
			ConditionalCar (carno);
			selectedCarUnlocked = 1;
		}
		if (carno == 6 && GameManager.SavedCoins >= 2000) 
		{
			GameManager.SavedCoins -= 2000;
			UnlockBikeNo (carno);
			ConditionalCar (carno);
			selectedCarUnlocked = 1;
		}
		if (carno == 7 && GameManager.SavedCoins >= 2500) 
		{
			GameManager.SavedCoins -= 2500;
			UnlockBikeNo (carno);
			ConditionalCar (carno);
			selectedCarUnlocked = 1;
		}
		if (carno == 8 && GameManager.SavedCoins >= 3000) 
		{
			GameManager.SavedCoins -= 3000;
			UnlockBikeNo (carno);
			ConditionalCar (carno);
			selectedCarUnlocked = 1;
		}
		if (carno == 9 && GameManager.SavedCoins >= 3500) 
		{
			GameManager.SavedCoins -= 3500;
			UnlockBikeNo (carno);
			ConditionalCar (carno);
			selectedCarUnlocked = 1;
		}
		if (carno == 10 && GameManager.SavedCoins >= 4000) 
		{
			GameManager.SavedCoins -= 4000;
			UnlockBikeNo (carno);
			ConditionalCar (carno);
			selectedCarUnlocked = 1;
		}


		Debug.Log ("req unlock bikeno:" +carno);
		// Refreshes the coin label after any deduction through the static instance.
		mee.UpdateCoins ();
        print("CoinsUpdated2");
		// Reads the saved state again, so a failed purchase leaves the car marked as locked
		// whatever the branches above set.
		selectedCarUnlocked = IsBikeLocked(carno) ? 0 : 1;
		if (RPlayer.Instance) 
		{
			RPlayer.Instance.PlayClip1 ();
		}
	}


	public void WatchVideoUnlock(int bno)
	{
		
		if (RPlayer.Instance) 
		{
			RPlayer.Instance.PlayClip1 ();
		}
		// Converts the one-based car number to zero-based before the video starts, e.g. 3 becomes
		// 2.
		currentWatchIndex = bno - 1;
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.videoRewardCoins);
		


	}


    /// <summary>
    /// Returns true when car no (1 to 10) is locked. Entry 0 is cleared here without saving, so car
    /// 1 always reads as unlocked, even before anything is saved; a number outside 1 to 10 indexes
    /// past the ten entries.
    /// </summary>
    public bool IsBikeLocked(int no)
    {
        var allbikes = PlayerPrefsX.GetBoolArray("IMPOSSCARDRIKEY", true, 10);
        allbikes[0] = false;
        return allbikes[no-1];
    }

    /// <summary>
    /// Clears the lock for car no and for car 1, then saves the whole array, so car 1 is stored as
    /// unlocked from the first unlock on.
    /// </summary>
    void UnlockBikeNo(int no)
    {
        var allbikes = PlayerPrefsX.GetBoolArray("IMPOSSCARDRIKEY", true, 10);
        allbikes[0] = false;
        allbikes[no - 1] = false;
        PlayerPrefsX.SetBoolArray("IMPOSSCARDRIKEY", allbikes);


    }

    /// <summary>
    /// Clears all ten flags, saves them and hides the unlock-all button; the displayed car is not
    /// redrawn here.
    /// </summary>
    public void UnlockAllcarsInapp()
    {
        Debug.Log("neeeeeeeeeeeeeeeeeeeeeeee");
        var allbikes = PlayerPrefsX.GetBoolArray("IMPOSSCARDRIKEY", true, 10);
        for (int i = 0; i < allbikes.Length; i++)
        {
            allbikes[i] = false;
        }
        PlayerPrefsX.SetBoolArray("IMPOSSCARDRIKEY", allbikes);
        UACInApp.gameObject.SetActive(false);
    }


    public void UAC()
    {
        GirlGameConfigs.mee.BUY(3, true);
    }
    /// <summary>
    /// Unlocks cars 1 to 10 one at a time, each with its own read and save, then redraws the
    /// current car so its overlay updates.
    /// </summary>
    public void UnlockAllBikes_int()
    {
        for (int i = 1; i <= 10; i++)
        {
         UnlockBikeNo(i);
        }
        ConditionalCar(selectedcar);
        UACInApp.gameObject.SetActive(false);
    }
    /// <summary>
    /// Stores the chosen car for the level, shows the loading screen and hides the models; level 1
    /// waits one second through Invoke before loading, and any other level loads at once.
    /// </summary>
    public void UsingBike(int no)
	{
		GameManager.selectedcar = no;
		Debug.Log ("***********" + no);
		Debug.Log ("selected car::" + selectedcar);
		if (GameManager.selectedlevel == 1) 
		{
			Debug.Log ("************");
			if (NewUI.Instance) {
				NewUI.Instance.HideNewAllUI ();
			}
			UIManager.Instance.ShowLoading ();
			CarDeactivate ();
			Invoke ("LoadLevel", 1f);
			selectedCarUnlocked = 1;
		}
		else 
		{
			if (NewUI.Instance)
			{
				NewUI.Instance.HideNewAllUI ();
			}
			UIManager.Instance.ShowLoading ();
			CarDeactivate ();
			LoadLevel ();
		}
	}

	/// <summary>
	/// Hides the share button four seconds later, but only when GirlGameConfigs.mee exists.
	/// </summary>
	public void ShareNowOnFB()
	{
		if (GirlGameConfigs.mee) 
		{
			Invoke ("FshareDeactivate", 4f);
		}
		Debug.Log ("FB Shared");
	}

	public void FshareDeactivate()
	{
		Fshare.gameObject.SetActive (false);
	}

	public void WatchVideoClick()
	{
		
		
			GirlGameConfigs.mee.showAnyRewardedVideo (GTARewardType.videoRewardCoins);
		
		
			// Closes both fail panels once the rewarded video has been requested.
			UIManager.Instance.PreFail.SetActive (false);
			UIManager.Instance.Fail.SetActive (false);
		
	}

	/// <summary>
	/// Hides the ten individual car fields, which are separate from the Cars array that
	/// ConditionalCar uses.
	/// </summary>
	public void CarDeactivate()
	{
		car1.SetActive (false);
		car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		car9.SetActive (false);
		car10.SetActive (false);
	}


	public void CarActivated()
	{
		car1.SetActive (true);
		car2.SetActive (true);
		car3.SetActive (true);
		car4.SetActive (true);
		car5.SetActive (true);
		car6.SetActive (true);
		car7.SetActive (true);
		car8.SetActive (true);
		car9.SetActive (true);
		car10.SetActive (true);
	}

	/// <summary>
	/// Loads the scene named after the selected level, e.g. level 3 loads "Level 3".
	/// </summary>
	public void LoadLevel()
	{
		if (NewUI.Instance)
		{
			NewUI.Instance.HideNewAllUI ();
		}
		Application.LoadLevel ("Level " + GameManager.selectedlevel);
	}
}
