/*
 * When a Player-tagged collider enters this trigger, it requests a pre-fail ad for the selected
 * level and then shows the pre-fail page.
 */
using UnityEngine;
using LI.Core.Scripts.UI;
using Facebook.Unity;
using UnityEngine.UI;

public class DeathTrigger : MonoBehaviour
{
	private Fail LevelFail;
	public static LEVELMANAGER Levelmanager;

    private void Awake()
    {
        
    }
    void OnTriggerEnter(Collider other)
    {
		if(other.gameObject.tag=="Player")
        {
            // When mee is unset, the ad request is skipped but the page is still shown.
            if (GirlGameConfigs.mee)
            {
                GirlGameConfigs.mee.showRotationAds(GameManager.selectedlevel, AdsPageType.prelf, false);
            }
            Debug.Log("time scale"+Time.timeScale);

			UIManager.Instance.PreFail.gameObject.SetActive(true);
			Debug.Log("PreFailPageDisplayed::");
			Debug.Log("FailPageDisplayed::");



        }
	}
}
