/*
 * Runs the main menu panel. It shows the saved coins, hides the first NewUI button once every bike
 * and level is unlocked, mirrors AudioListener.volume in an on/off button pair, and sends clicks
 * to UIManager pages. To change pages it asks UIManager to show the next one and then deactivates
 * this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour
{
	
	public Text				_displaycoins;
	public GameObject 		OnBtn;
	public GameObject		OffBtn;
	public GameObject 		title;
	public GameObject 		playbtn;
	public GameObject 		S;

	public static int		PageCount;

	public static Menu mee;

	public GameObject 		Upgrade_New;
	
	void Awake()
	{
		// Both stored strings must be all ones to hide the button: five characters for the bike
		// key and ten for the level lock string. UpdateButtons repeats the same test shortly after
		// Start.
		if (PlayerPrefs.GetString(Upgrade.UNLOCKBIKEKEY) == "11111" && PlayerPrefs.GetString(Complete.LOCKKEY)=="1111111111")

		        {
					NewUI.Instance.buttons[0].SetActive(false);
		        }
        Debug.Log("UnlockAll Hided");
	}
	
	void Start ()
	{	
		PageCount = 1;
		
		if (_displaycoins)
		{
			_displaycoins.text = GameManager.SavedCoins.ToString ();
			
		}
		

		Invoke("UpdateButtons", 0.01f);
		
	}
	
	void UpdateButtons()
	{		
		if (PlayerPrefs.GetString(Upgrade.UNLOCKBIKEKEY) == "11111" && PlayerPrefs.GetString(Complete.LOCKKEY)=="1111111111")


            {
                NewUI.Instance.buttons[0].SetActive(false);
            }
	}
	
	void OnEnable()
	{
		if(GirlGameConfigs.mee)
		{
			GirlGameConfigs.mee.showRotationAds (1, AdsPageType.menu, false);
		}
		Upgrade_New.gameObject.SetActive(false);
		
		// The Off button is shown while audio is muted, so the visible button reflects the current
		// state. On_Click and Off_Click keep the same pairing.
		if (AudioListener.volume == 0)
		{
			OffBtn.SetActive(true);
		    OnBtn.SetActive(false);
		}
		else
		{
			OffBtn.SetActive(false);
		    OnBtn.SetActive(true);
		}
		
		Invoke("EnableAllButtons", 3f);
	}
	
	void EnableAllButtons()
	{

	}
	
	void playclickanim()
	{		
	}
	
	public void OnPlayClick()
	{
		
			// The punch animation plays first, and the page switch waits 0.5 s through Invoke.
			// playclick then shows level selection and hides this menu.
			iTween.PunchScale (playbtn, iTween.Hash("x", 0.5f,"y",0.5f));
			Invoke("playclick",0.5f);
	}
	
	void playclick()
	{		
		UIManager.Instance.ShowLevelSelection();
		gameObject.SetActive (false);
	}
	
	
	public void UpdateCoins()
	{
		_displaycoins.text = GameManager.SavedCoins.ToString ();
		
	}
	
	public void OnCoinsClick()
	{
		if (gameObject)
		{
			Upgrade.mee.CarDeactivate();
		}
		
		UIManager.Instance.ShowShop ();

		NewUI.Instance.HideNewAllUI();
		print ("CoinsUpdated1");
	}

	
	public void OnSettingClick()
	{
		NewUI.Instance.HideNewAllUI();
		UIManager.Instance.ShowSettings ();
		gameObject.SetActive (false);
		
	}

	public void OnShopClick()
	{
		UIManager.Instance.ShowShop ();
		gameObject.SetActive (false);
		UIManager.Instance.PrevPage = gameObject;
		
		RPlayer.Instance.PlayClip1();	
		
	}

	/// <summary>
	/// Handles the visible On button: it sets the global listener volume to 0, which mutes all
	/// audio, and swaps in the Off button. Off_Click restores volume 1 and the On button.
	/// </summary>
	public void On_Click()
	{
		OffBtn.SetActive(true);
		OnBtn.SetActive(false);
		AudioListener.volume = 0;
	}
	public void Off_Click()
	{
		OffBtn.SetActive(false);
		OnBtn.SetActive(true);
		AudioListener.volume = 1;
	}
	
	
	public void MoreGTAGames()
	{
		Invoke("moreclick", 0.5f);
	}

	void moreclick()
	{
		RPlayer.Instance.PlayClip1();
		BribeviaMoreGames.mee.ShowMoreGames();
	}
	
	public void RateUsClick()
	{
		GirlGameConfigs.mee.rateNow();

	}
}
