/*
 * Handles the screen shown before a level fails. A PlayerPrefs string flag decides whether it
 * opens the unlocked-resumes popup or the normal prefail panel. From there the player can resume
 * through a rewarded video, close to the fail panel, or respawn. The flag is stored as the text
 * "true" or "false" and is set to "false" in Start if missing. mee is also assigned in Start, so
 * other scripts reach this instance only after it has started.
 */
using UnityEngine;
using UnityEngine.UI;

public class PrefailPage : MonoBehaviour
{
    public Button WatchVideo, ResumeFree, Continue;
    public Button Close;
    public static PrefailPage mee;
   

    public static string UnlockAllResumes = "UnlockAllResumesPrefs";

    public bool _PrefailPage;

    // Start is called before the first frame update
    void Start()
    {
        mee = this;
        if (!PlayerPrefs.HasKey(UnlockAllResumes))
        {
            PlayerPrefs.SetString(UnlockAllResumes, "false");
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }



    public void PreFailPage()
    {
        if (RPlayer.Instance)
            RPlayer.Instance.PlayClip4();

        if (PlayerPrefs.GetString(UnlockAllResumes) == "true")
        {
            Debug.Log("Call cONTINUE BUTTON");
            UIManager.Instance.ShowUnlockAllRewsumesPopUp();
            UIManager.Instance.FreeResumeButton.SetActive(false);
            UIManager.Instance.ContinueBtn.SetActive(true);
        }
        else
        {
            UIManager.Instance.ShowPrefail();
        }
       

        // This sets the flag to "true", so after the first call every later PreFailPage call takes
        // the unlocked-resumes branch.
        ResumeFreeAlways();

        Upgrade.mee.WatchVideoClick();
    }


    public void PrefailCloseButton()
    {
        Debug.Log("prefail close");
        UIManager.Instance.PreFail.gameObject.SetActive(false);
        UIManager.Instance.Fail.gameObject.SetActive(true);
    }

    public void ResumeOnVideoInsClick()
    {
        GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.fullhealthresume);
        UIManager.clickvidbtn = "Video_ResumeLevel";
        UIManager.Instance.PreFail.SetActive(false);
        UIManager.Instance.Fail.SetActive(false);
    }

    public void ResumeFreeAlways()
    {
        PlayerPrefs.SetString(UnlockAllResumes, "true");
        GirlGameConfigs.mee.BUY(4, true);
        if (Shop.mee)
        {
            Shop.mee.OnFreeResume();

        }
        Debug.Log("ResumeFreeAlwaysActivated::");
    }

    public void watchVideo()
    {
        if (GirlGameConfigs.mee)
        {
            GirlGameConfigs.mee.showAnyRewardedVideo(GTARewardType.fullhealthresume);
        }
        Debug.Log("Watch Video Button Clicked::");
    }

    public void ContinueAftrFreeResume()
    {
        // Only the prefail panel is hidden before respawning through GTARacer.mee, so the fail
        // panel is left as it was.
        UIManager.Instance.PreFail.SetActive(false);
        GTARacer.mee.Spawn();

    }
}
