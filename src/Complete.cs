/*
 * Runs the level-complete screen: on enable it adds 100 to the saved coins, slides the balloons
 * and buttons in with iTween, advances and unlocks the next level, then queues an ad. The buttons
 * load the Menu scene or open the shop. Unlocks are kept in PlayerPrefs under LOCKKEY as one
 * character per level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class Complete : MonoBehaviour {
	//Local
	public Text _displaycoins;

	//Animation Properties
	[Header("Anim Props")]

	public GameObject		welldone;		//Welldone Balloon
	public GameObject		home;			//Win Home Button
	public GameObject		nxt;			//Win Next Button
	public GameObject		coins;			//Coins Balloon


	//Instances

	public static string LOCKKEY = "BMXRACERLEVELLOCKS";
	public static Complete mee;

	public GameObject ChngButton;
	public GameObject ChngSteering;

	void Start(){
		Menu.PageCount = 4;
	}


	public void OnEnable(){
		mee = this;
		GameManager.SavedCoins += 100;
		_displaycoins.text="" + GameManager.SavedCoins;


		//Initial Tween Positions of GameObjects
		iTween.MoveFrom (welldone,iTween.Hash("x",-1000,"time",0.5f,"easeType", iTween.EaseType.easeOutSine,"islocal",true));
		iTween.MoveFrom (coins,iTween.Hash("x",1000,"time",0.5f,"easeType", iTween.EaseType.easeOutSine,"islocal",true));

		iTween.MoveFrom (home,iTween.Hash("y",-1000,"time",0.5f,"delay",0.7f,"easeType", iTween.EaseType.easeOutSine,"islocal",true));
		iTween.MoveFrom (nxt,iTween.Hash("y",-1000,"time",0.5f,"delay",0.9f,"easeType", iTween.EaseType.easeOutSine,"islocal",true));

		if(RPlayer.Instance){
			RPlayer.Instance.PlayClip3();
		}

		// Only levels below 20 advance, so finishing level 19 unlocks 20, while finishing 20 hides
		// the Next button instead.
		if (GameManager.selectedlevel < 20) {
			GameManager.selectedlevel++;
			SetUnlockLevel (GameManager.selectedlevel);
		} else {
			nxt.SetActive (false);
		}

		Invoke ("ShowAd", 0.1f);
		print ("SHOWING LEVEL COMPLETE AD");
	}

	void ShowAd()
	{
		// Below level 20, selectedlevel was already raised in OnEnable, so subtracting 1 gives the
		// level just finished.
		GirlGameConfigs.mee.showRotationAds (GameManager.selectedlevel-1, AdsPageType.lc,false);
	}


	public void UpdateCoins(){
		GameManager.SavedCoins += 100;
		_displaycoins.text="" + GameManager.SavedCoins;
	}


	//Button Callbacks
	public void OnHomeClick(){
		Application.LoadLevel ("Menu");
	}

	public void OnNextClick(){
		UIManager.Externalload = UIManager.DefaultPage.showLevels;

		if (NewUI.Instance) {
			NewUI.Instance.HideNewAllUI ();
		}
		Debug.Log ("NewUI ButtonsHided::");

		CheckPoint1.ResetSavePoints ();
		Application.LoadLevel ("Menu");
	}
		

	public void SetUnlockLevel(int lno)
	{
		// The default string has one character per level, with only the first level unlocked.
		string lockStatus = PlayerPrefs.GetString (LOCKKEY, "10000000000000000000");
		string lockStatus2 = string.Empty;
		for (int i = 0; i < lockStatus.Length; i++) {
			// lno is 1-based, so lno 3 sets index 2 to '1'. An lno past the string's length leaves
			// it unchanged.
			if (lno == (i + 1)) {
				lockStatus2 += '1';
			} else {
				lockStatus2 += lockStatus [i];
			}
		}
		lockStatus = lockStatus2;
		PlayerPrefs.SetString (LOCKKEY, lockStatus);
	}


	public void watchvid_200()
	{
	}


	/// <summary>
	/// This deactivates the whole complete screen, not a single button.
	/// </summary>
	void DeactivateButton(){
		gameObject.SetActive (false);
		Debug.Log ("gameObject::" + false);
	}


	public void OnCoinsClick(){
		DeactivateButton ();
		UIManager.Instance.ShowShop ();
	}

}
