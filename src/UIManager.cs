/*
 * Switches the game's UI between full-screen pages: HideAll deactivates every page, then one page
 * is activated, and RPlayer music starts or stops with it. On Awake the first page comes from the
 * static Externalload request, falling back to the inspector's showingpage; HideAll resets that
 * request, so it applies to one load only. It also swaps between two control layouts, asks
 * GirlGameConfigs for ads on level scenes and on fail and complete pages, and freezes time for the
 * pause page. Instance is the static handle that other scripts such as Shop use.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
    public static UIManager Instance;
    private GameObject
        prev_page;
            
    public GameObject Menu;
    public GameObject Setting;
    public GameObject Shop;
    public GameObject LevelSelection;
    public GameObject Upgrade;
    public GameObject Pause;
    public GameObject Fail;
    public GameObject Complete;
    public GameObject Loading;
    public GameObject PreFail;

    public GameObject Steering;
    public GameObject SButtons;

    public enum DefaultPage
    {
        showMenu,
        showSetting,
        showShop,
        showLevels,
        showUpgrade,
        showFail,
        showComplete,
        showCheckPointContinue,
		showPrefail,
        None
    }
	public static string clickvidbtn = string.Empty;

	[Header("Default Show Page")]
    public DefaultPage showingpage;
    public static DefaultPage Externalload = DefaultPage.None;
    public static int selectedControl = 0;
    void Awake()
    {
		// Resetting this flag lets ShowFail and ShowPrefail work again in the new scene; both
		// return early while it is true.
		LCCheck.completed = false;
        if (Externalload != DefaultPage.None)
        {
            showingpage = Externalload;
        }
       
        // Only one branch matches. showCheckPointContinue has no branch, so that value leaves
        // every page in its inspector state.
        if (showingpage == DefaultPage.showMenu)
        {
            ShowMenu();
        }
        if (showingpage == DefaultPage.showSetting)
        {
            ShowSettings();
        }
        if (showingpage == DefaultPage.showShop)
        {
            ShowShop();
        }
        if (showingpage == DefaultPage.showLevels)
        {
            ShowLevelSelection();
        }
        if (showingpage == DefaultPage.showUpgrade)
        {
            ShowUpgrade();
        }
		if (showingpage == DefaultPage.showPrefail) {
			ShowPrefail ();
		}
        if (showingpage == DefaultPage.showFail)
        {
            ShowFail();
        }
        if (showingpage == DefaultPage.None)
        {
            HideAll();
        }
        if (showingpage == DefaultPage.showComplete)
        {
            ShowComplete();
        }

        // Instance is assigned only after the first page opens; the Show methods called above do
        // not read it.
        Instance = this;

        // Only scenes whose name contains "Level" request the in-game ad, passing
        // GameManager.selectedlevel.
        if(GirlGameConfigs.mee && Application.loadedLevelName.Contains("Level"))
        {
            GirlGameConfigs.mee.showRotationAds(GameManager.selectedlevel, AdsPageType.ingame , false);
        }
        // Forcing the flag to 1 means Start always runs ChangeToSteer on load.
        selectedControl = 1;
    }
    void Start()
    {
        if(selectedControl == 1)
        {
            ChangeToSteer();
        }
        else
        {
            ChangeToSButtons();
        }
    }

    /// <summary>
    /// Hides Steering, shows SButtons and sets the flag to 0. ChangeToSButtons does the reverse and
    /// sets 1, so the flag records which method ran last.
    /// </summary>
    public void ChangeToSteer()
    {
        Steering.SetActive(false);
        SButtons.SetActive(true);
        selectedControl = 0;
    }
    public void ChangeToSButtons()
    {
        Steering.SetActive(true);
        SButtons.SetActive(false);
        selectedControl = 1;
      
    }

    /// <summary>
    /// PreFail, Steering and SButtons are left untouched, so the prefail panel and the current
    /// controls survive a page switch.
    /// </summary>
    public void HideAll()
    {
        Menu.SetActive(false);
        Setting.SetActive(false);
        Shop.SetActive(false);
        Upgrade.SetActive(false);
        LevelSelection.SetActive(false);
        Pause.SetActive(false);
        Fail.SetActive(false);
        Loading.SetActive(false);
        Complete.SetActive(false);
        // Clearing the request here makes an external page choice apply to a single Awake only.
        Externalload = DefaultPage.None;
        Debug.Log("time scale" + Time.timeScale);

        if (RPlayer.Instance)
        {
            RPlayer.Instance.StopMusic();
        }
    }
    public void ShowMenu()
    {
        HideAll();
        Menu.SetActive(true);

        if (RPlayer.Instance)
        {
            RPlayer.Instance.PlayMusic();
        }
    }
    public void ShowSettings()
    {
        HideAll();
        Setting.SetActive(true);
    }

    public void ShowShop()
    {
        HideAll();
        Shop.SetActive(true);

        if (RPlayer.Instance)
        {
            RPlayer.Instance.PlayMusic();
        }
    }
    public void ShowLevelSelection()
    {
        HideAll();
        LevelSelection.SetActive(true);

        if (RPlayer.Instance)
        {
            RPlayer.Instance.PlayMusic();
        }
    }
    public void ShowUpgrade()
    {
        HideAll();
        Upgrade.SetActive(true);

        if (RPlayer.Instance)
        {
            RPlayer.Instance.PlayMusic();
        }
    }
    /// <summary>
    /// Shows no page of its own; CheckPointContinue's static method draws the continue prompt.
    /// </summary>
    public void ShowCheckPointContinue()
    {
        HideAll();
        CheckPointContinue.ShowContinue();
    }
    public void ShowFail()
    {
		// Once the level is marked complete, a late fail call must not replace the complete page.
		if (LCCheck.completed == true) {
			return;
		}
		HideAll();
		if(!Complete.activeInHierarchy)
        Fail.SetActive(true);

        ChangeToSButtons();
        if (GirlGameConfigs.mee)
        {
            GirlGameConfigs.mee.showRotationAds(1, AdsPageType.lf, false);
        }

    }

	/// <summary>
	/// Follows the same guard and steps as ShowFail but activates PreFail, which HideAll never
	/// hides.
	/// </summary>
	public void ShowPrefail() {
        Debug.Log("show prefail");
		if (LCCheck.completed == true) {
			return;
		}
        
        HideAll ();
		if(!Complete.activeInHierarchy)
        PreFail.SetActive (true);

       ChangeToSButtons();
        if (GirlGameConfigs.mee)
        {
            GirlGameConfigs.mee.showRotationAds(1, AdsPageType.lf, false);
        }
	}
    public GameObject WatchVideoButton;
    public GameObject FreeResumeButton;
    public GameObject ContinueBtn;
    /// <summary>
    /// Shows PreFail on top of the current page without HideAll, with the video, free-resume and
    /// continue buttons hidden.
    /// </summary>
    public void ShowUnlockAllRewsumesPopUp()
    {
        PreFail.SetActive(true);
        WatchVideoButton.SetActive(false);
        FreeResumeButton.SetActive(false);
        ContinueBtn.SetActive(false);
    }
    public void ContinueBtnClicked()
    {
        Debug.Log("Continue btn clicked in pre-level fail page");
        PreFail.SetActive(false);
    }
    public void ShowComplete()
    {
		HideAll();
        Complete.SetActive(true);
        Debug.Log("++++______");


        if (GirlGameConfigs.mee)
        {
            GirlGameConfigs.mee.showRotationAds(1, AdsPageType.lc, false);
        }
    }
    public void ShowPause()
    {
        HideAll();
        Pause.SetActive(true);
    }
    public void ShowLoading()
    {
        HideAll();
        Loading.SetActive(true);

        if (RPlayer.Instance)
        {
            RPlayer.Instance.StopMusic();
        }
    }

    /// <summary>
    /// Only stored here; nothing in this class reads it.
    /// </summary>
    public GameObject PrevPage
    {
        get{ return prev_page; }
        set { prev_page = value; }
    }

    /// <summary>
    /// Pausing is ignored while the fail page is shown. Time stays frozen at 0 until something
    /// resets it, such as Shop.OnBackClick.
    /// </summary>
    public void OnPauseBtnClick()
    {
        if (Fail.activeInHierarchy)
        {
            return;
        }
        Time.timeScale = 0;
        HideAll();
        ShowPause();
    }
}
