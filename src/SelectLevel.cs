/*
 * Builds the level-select page from LRoot's children and keeps two PlayerPrefs strings. LOCKKEY
 * holds one '0' or '1' per level. VideosUnlocks holds one letter per level giving how many
 * rewarded videos remain before that level opens. On start the page slides the scroll view in,
 * loads the children into LIcon, applies the locks, then applies the video counts, which can
 * unlock levels and reapply locks. An icon click stores the level in GameManager.selectedlevel and
 * switches to the upgrade camera. A video click remembers its level until WatchUnlockVidSuccess
 * spends one video.
 */
using UnityEngine;
using UnityEngine.UI;


public class SelectLevel : MonoBehaviour
{
	public GameObject 	LRoot;
	
	
	public GameObject[] LIcon;
	
	public GameObject[] vids;
	
	/// <summary>
	/// A letter's position in this table is its count: 'a' is 0, 'b' is 1, 'c' is 2.
	/// </summary>
	char[] vidnos= {'a','b','c','d','e','f','g','h','i','j','k','l','m','n','o','p','q','r','s','t','u','v','w'};

	
	int totallevels;
	
	public Text _displaycoins;

	/// <summary>
	/// One character per level, where '1' means open. The default "1000000000" opens only level 1.
	/// </summary>
	string LOCKKEY= "BMXRACERLEVELLOCKS";
	
	public Button unlockbtn;
	public GameObject 		ScrollView;
	
	
	 [Header("Anim Props")]
	 public GameObject 		backbtn;
	 public GameObject 		watchvid;
	 public GameObject 		icns;
	 public static SelectLevel obj;
	
	 public Camera 			UpgradeCam;
	 public GameObject 		MenuSet;

	/// <summary>
	/// -1 means no video unlock is pending.
	/// </summary>
	int vidclicklevel = -1;
	
	int currentWatchIndex;
	
	// Use this for initialization
	void Start () 
	{
		// for Level select screen animation
		iTween.MoveFrom(ScrollView, iTween.Hash("x", 700, "time", 1, "delay", 0f, "easeType", iTween.EaseType.easeOutSine,"islocal",true));
		
		Debug.Log("level start"+PlayerPrefs.GetString(Complete.LOCKKEY));
		if (PlayerPrefs.GetString(Complete.LOCKKEY)=="1111111111")
		{
			Debug.LogError("Buttons hide here");
			unlockbtn.gameObject.SetActive(false);		
			NewUI.Instance.buttons[0].SetActive(false);
		}
		
		if (Shop.mee)
		{
			Shop.mee.icn2.GetComponent<Button>().interactable = false;
			Shop.mee.icn2.transform.GetChild(1).gameObject.SetActive(false);

		}
		
		

		if (NewUI.Instance)
		{
			NewUI.Instance.HideNewAllUI();
		}
		
	
		
	    Menu.PageCount = 2;


		totallevels = LRoot.transform.childCount;

		LIcon = new GameObject[totallevels];
		InitLevels ();
		InitLocks();
		
		// obj must be set before InitVids, because SetUnlockLevel, which InitVids may call,
		// reaches unlockbtn through obj.
		obj = this;

		InitVids();
	}

	public void UnlockAllLevels()
	{

		for (int i = 1; i <= LIcon.Length; i++) 
		{
            SetUnlockLevel(i);
			Debug.Log("levels ::" + i);
		}

		InitLocks();
	}

	public void UnlockAllLevelsInApp()
	{

		GirlGameConfigs.mee.BUY(1,true);
	}
	
	
	void InitVids()
	{
		// Entry i belongs to level i+1, and entry 0 is skipped. With the default string, vids[1]
		// reads 'c' and shows 2. Once that entry reaches 'a', the count is 0 and level 2 is
		// unlocked.
		string currvids = PlayerPrefs.GetString("VideosUnlocks", "bcdefghijklmnopqrstu");
		
		for(int i=0;i<vids.Length;i++)
		{
			if (i>0)
			{
				int indx = getindxonchar(currvids[i]);
				vids[i].transform.GetChild(0).GetChild(0).GetComponent<Text>().text = indx.ToString();
				if (indx <=0)
				{
					SetUnlockLevel(i+1);
				}
				
			}	
		}
	}	
	
	/// <summary>
	/// Lowers the count for level lno by one letter and never goes below 'a'. For example, lno 2
	/// with the default string turns 'c' into 'b'. It then saves the string and refreshes the
	/// labels and locks.
	/// </summary>
	public void DecVidIndx(int lno)
	{
		string currvids = PlayerPrefs.GetString("VideosUnlocks", "bcdefghijklmnopqrstu");
		char currchar = currvids[lno-1];
		int indx = getindxonchar(currchar);
		
		if (indx >0)
		{
			indx--;
		}
		
		string lstr = string.Empty;
		
		for(int i=0;i<currvids.Length;i++)
		{
			if (i == lno-1)
			{
				lstr+= vidnos[indx];
			}
			else
			{
				lstr += currvids[i];
			}			
		}
		
		PlayerPrefs.SetString("VideosUnlocks", lstr);
		
		InitVids();
		InitLocks();
	}
	
	/// <summary>
	/// Returns -1 for a character not in the table, which InitVids treats as zero videos left.
	/// </summary>
	int getindxonchar(char st)
	{
		int res = -1;
		for(int i=0;i<vidnos.Length;i++)
		{
			if (st == vidnos[i])
			{
				res = i;
				break;
			}
			
		}
		
		return res;
	}
	
	public void UpdateCoins()
	{
		_displaycoins.text = GameManager.SavedCoins.ToString ();
		
	}
	
	
	
	void OnEnable()
	{
		if (NewUI.Instance)
		{
			NewUI.Instance.HideNewAllUI();
		}

		if (GirlGameConfigs.mee)
		{
			GirlGameConfigs.mee.showRotationAds (1, AdsPageType.BlankPage, false);
		}
		
	}
	
	
	
	public void OnIconClick(int levelno)
	{
		Debug.Log("Level clicked::" + levelno);
		CheckPointController.Reset ();

		Debug.Log("Levels Locked::" + 3);
		GameManager.selectedlevel = levelno;
		UIManager.Instance.ShowUpgrade ();

		if (RPlayer.Instance)
		{
			RPlayer.Instance.PlayClip1();
		}
		
			MenuSet.gameObject.SetActive(false);
		UpgradeCam.gameObject.SetActive(true);
	}
	
	public void OnVidClick(int no)
	{
		vidclicklevel = no;
		
		GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.unlockmissions);
		
	}

	public void WatchUnlockVidSuccess()
	{
		// This guard ignores a reward callback when no video click is pending, and the reset that
		// follows makes each click pay off only once.
		if (vidclicklevel == -1) {
			return;
		}
		
		DecVidIndx(vidclicklevel);
		vidclicklevel = -1;
	}
	
	void InitLevels()
	{
		for(int i=0;i<LRoot.transform.childCount;i++)
		{
			LIcon[i] = LRoot.transform.GetChild (i).gameObject;
			Debug.Log("Levels deactivated::" + 2);
		}
	}

	void InitLocks()
	{
		char[] l_Chars = PlayerPrefs.GetString (LOCKKEY, "1000000000").ToCharArray ();
		
		// Each icon is first locked, with child 0 shown and the button disabled, and is reopened
		// only when its character is '1'.
		for(int i=0;i< LIcon.Length-1;i++)
		{
			LIcon[i].transform.GetChild(0).gameObject.SetActive (true);
			LIcon[i].GetComponent<Button>().interactable = false;
			Debug.Log(" -- "+i+l_Chars.Length);
			if (l_Chars[i] == '1') 
			{
				LIcon[i].transform.GetChild(0).gameObject.SetActive (false);
				LIcon[i].GetComponent<Button>().interactable = true;
			}
		}
	}

	void UnlockAll()
	{
		
        for (int i = 0; i < 10; i++)
		{
			
			LIcon[i].transform.GetChild(0).gameObject.SetActive (false);
			LIcon[i].GetComponent<Button>().interactable = true;
		}
	}

	/// <summary>
	/// Writes '0' at position lno-1. An lno outside 1 to the string length leaves the string
	/// unchanged.
	/// </summary>
	public void SetLevelLock(int lno)
	{
		string lck = PlayerPrefs.GetString (LOCKKEY, "1000000000");

		string nlck = string.Empty;

		for (int i=0;i<lck.Length;i++)
		{
			if (lno == (i+1))
			{
				nlck +="0";
			}
			else
			{
				nlck += lck[i];
			}
		}
		
        lck = nlck;
		PlayerPrefs.SetString (LOCKKEY, lck);
	}

	/// <summary>
	/// Writes '1' at position lno-1. For example, "1000000000" with lno 3 becomes "1010000000". It
	/// does not refresh the icons; callers run InitLocks afterwards.
	/// </summary>
	public void SetUnlockLevel(int lno)
	{
		string lck = PlayerPrefs.GetString (LOCKKEY, "1000000000");

		string nlck = string.Empty;
		
		for (int i=0;i<lck.Length;i++)
		{
			if (lno == (i+1))
			{
				nlck +="1";
			}
			else
			{
				nlck += lck[i];
			}

			
		}
		// The unlock button hides once every level is open.
		if (nlck == "1111111111")
			obj.unlockbtn.gameObject.SetActive(false);

		lck = nlck;
		PlayerPrefs.SetString (LOCKKEY, lck);
	}

	
	public void OnBackClick()
	{
		gameObject.SetActive (false);
		UIManager.Instance.ShowMenu ();
		MenuSet.gameObject.SetActive(true);
		UpgradeCam.gameObject.SetActive(false);
		if (RPlayer.Instance)
		{
			RPlayer.Instance.PlayClip1();
		}
		
	}

	public void WatchVideoUnlock(int bno)
	{
		if (RPlayer.Instance)
		{
			RPlayer.Instance.PlayClip1 ();
		}
		
		// Stored as a zero-based index, one less than the button number.
		currentWatchIndex = bno-1;
		
		GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.videoRewardCoins);
	}
	
	public void OnVideo_200_Coins()
	{
		if (RPlayer.Instance)
		{
			RPlayer.Instance.PlayClip1();
		}
	}
	
	public void UnlockALlLevels()
	{
		if (GirlGameConfigs.mee)
		{
			GirlGameConfigs.mee.BUY (1,true);
		}
	}

	public void OnCoinsClick()
	{

		gameObject.SetActive (false);
		UIManager.Instance.ShowShop ();
		UIManager.Instance.PrevPage = gameObject;
		
		if (RPlayer.Instance)
		{
			RPlayer.Instance.PlayClip1();	
		}
		
	}
}
