/*
 * Drives the purchase screen. When enabled, it slides its title, back button and four purchase
 * icons into place, disables the icons whose purchases PlayerPrefs already records, and fills each
 * price label from a stored SKU string. Each purchase button plays a click through RPlayer and
 * passes a fixed product index to GirlGameConfigs.mee.BUY. The back button reads Menu.PageCount to
 * reopen the calling page through UIManager, reactivates car1, hides this object and sets
 * Time.timeScale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;
public class Shop : MonoBehaviour
{
    [Header("Anim Prop")]
    public static Shop mee;
    public GameObject title,backbtn,icn1,icn2,icn3,icn4;
    public Text txt1, txt2, txt3, txt4;
    public Button button1, button2, button3, button4;
    public GameObject[] cars;
    public GameObject car1, car2, car3, car4, car5;
    bool bothunlockd;
    void Start()
    {
        if (NewUI.Instance)
        {
            NewUI.Instance.HideNewAllUI();
        }
        mee = this;
    }
    void OnEnable()
    {
        // MoveFrom starts each element 800 units away on one axis and animates it back to its
        // current local position over one second; the four icons are staggered by 0.2 s each.
        iTween.MoveFrom(title, iTween.Hash("y", 800, "time", 1, "delay", 0, "islocal", true));
        iTween.MoveFrom(backbtn, iTween.Hash("x", -800, "time", 1, "delay", 0, "islocal", true));
        iTween.MoveFrom(icn1, iTween.Hash("y", -800, "time", 1, "delay", 0, "islocal", true));
        iTween.MoveFrom(icn2, iTween.Hash("y", -800, "time", 1, "delay", .2, "islocal", true));
        iTween.MoveFrom(icn3, iTween.Hash("y", -800, "time", 1, "delay", .4, "islocal", true));
        iTween.MoveFrom(icn4, iTween.Hash("y", -800, "time", 1, "delay", .6, "islocal", true));
        // Each owned purchase makes its button non-interactable and hides the child at index 1, so
        // every icon needs at least two children. Any of the unlock checks below also disables
        // icn1.
        if (PlayerPrefs.GetString("noadsdata") == "true")
        {
            icn1.GetComponent<Button>().interactable = false;
            icn1.transform.GetChild(1).gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString(Complete.LOCKKEY) == "1111111111")
        {
            icn2.GetComponent<Button>().interactable = false;
            icn2.transform.GetChild(1).gameObject.SetActive(false);
            icn1.transform.GetChild(1).gameObject.SetActive(false);
            icn1.GetComponent<Button>().interactable = false;
        }
        if (PlayerPrefs.GetString(Upgrade.UNLOCKBIKEKEY) == "1111111111")
        {
            icn3.GetComponent<Button>().interactable = false;
            icn3.transform.GetChild(1).gameObject.SetActive(false);
            icn1.transform.GetChild(1).gameObject.SetActive(false);
            icn1.GetComponent<Button>().interactable = false;
            // Upgrade.UACInApp is hidden after 3 s, and only if Upgrade.mee exists by then.
            Invoke("DisableButtonsUACInApp",3.0f);
        }
        // The combined icn4 offer is disabled only when both unlock keys hold the all-ones value
        // that the two checks above test separately.
        if (PlayerPrefs.GetString(Upgrade.UNLOCKBIKEKEY) == "1111111111" && PlayerPrefs.GetString(Complete.LOCKKEY) == "1111111111")
        {
            icn4.GetComponent<Button>().interactable = false;
            icn4.transform.GetChild(1).gameObject.SetActive(false);
            icn1.transform.GetChild(1).gameObject.SetActive(false);
            icn1.GetComponent<Button>().interactable = false;
        }

        // GirlGameConfigs.mee must exist with at least four skus before the shop is enabled. A SKU
        // with no stored string shows "BUY".
        txt1.text = PlayerPrefs.GetString(GirlGameConfigs.mee.skus[0],"BUY");
        txt2.text = PlayerPrefs.GetString(GirlGameConfigs.mee.skus[1], "BUY");
        txt3.text = PlayerPrefs.GetString(GirlGameConfigs.mee.skus[2], "BUY");
        txt4.text = PlayerPrefs.GetString(GirlGameConfigs.mee.skus[3], "BUY");

    }
	/// <summary>
	/// Loads the bool array, which defaults to ten true entries when the key is missing. It clears
	/// slot 0 and slot no-1 and saves the array back; for example, no = 3 clears indices 0 and 2. A
	/// no below 1 indexes out of range and throws.
	/// </summary>
	public void UnlockAllBike(int no) {
		bool[] car1 = PlayerPrefsX.GetBoolArray ("IMPOSSCARDRIKEY", true, 10);
		car1 [0] = false;
		car1 [no - 1] = false;
		PlayerPrefsX.SetBoolArray ("IMPOSSCARDRIKEY" ,car1);

	}
	/// <summary>
	/// Each purchase handler sends its own product index to BUY: 0 here, 1 for levels, 2 for bikes,
	/// 3 for both, 4 for free resume.
	/// </summary>
	public void OnNoAdsClick() {
		if (RPlayer.Instance) {
			RPlayer.Instance.PlayClip1 ();
		}
		GirlGameConfigs.mee.BUY(0,true);
	}
    public void OnUnlockLevelsClick()
    {
        if (RPlayer.Instance)
        {
            RPlayer.Instance.PlayClip1();
        }
        GirlGameConfigs.mee.BUY(1, true);
        Debug.Log("UnlockAllLevelsActivated in shop");
	}
    public void OnUnlockBikesClick()
    {
        if (RPlayer.Instance)
        {
            RPlayer.Instance.PlayClip1();
        }
        GirlGameConfigs.mee.BUY(2, true);
	}

    /// <summary>
    /// Unlike the other purchase handlers, it plays no click sound.
    /// </summary>
    public void OnUnlockBikesnLevelsClick()
    {
        Debug.Log("Buy all ");
        GirlGameConfigs.mee.BUY(3, true);
    }
    public void DisableButtonsUACInApp()
    {
        if (Upgrade.mee)
        {
            Upgrade.mee.UACInApp.gameObject.SetActive(false);
        }
    }
	public void OnFreeResume() {
		if (RPlayer.Instance) {
			RPlayer.Instance.PlayClip1 ();
		}
		GirlGameConfigs.mee.BUY(4,true);
	}
    /// <summary>
    /// PageCount values 1 to 4 reopen menu, level selection, upgrade or complete. Any other value
    /// opens no page but still hides the shop. Setting timeScale to 1 undoes the 0 set by
    /// UIManager.OnPauseBtnClick.
    /// </summary>
    public void OnBackClick()
    {
		if (Menu.PageCount == 1)
			UIManager.Instance.ShowMenu ();
		if (Menu.PageCount == 2)
			UIManager.Instance.ShowLevelSelection ();
		if (Menu.PageCount == 3)
			UIManager.Instance.ShowUpgrade ();
		if (Menu.PageCount == 4)
			UIManager.Instance.ShowComplete ();
		car1.gameObject.SetActive (true);
        this.gameObject.SetActive(false);
		

        Time.timeScale = 1;
        Debug.Log("BackButton Activated");
    }
}
