/*
 * Runs the level-failed panel. On start it registers itself in the static obj and requests a
 * rotation ad for the selected level, and each time it is enabled it asks the shared audio player
 * for clip 2. Its buttons either reload the current level scene, named "Level " plus
 * GameManager.selectedlevel, or reset the saved checkpoints and return to the Menu scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fail : MonoBehaviour {
	
	public GameObject failpage;
	
	[Header("Anim Props")]
	public GameObject fail;
	public GameObject homebtn;
	public GameObject Reply;
	
	
	public static bool failEnabled;
	
	public static Fail obj = null;
	
	void Start()
	{
		obj = this;
		Debug.Log("FailPage Activated");

		Debug.Log("time scale" + Time.timeScale);

		GirlGameConfigs.mee.showRotationAds(GameManager.selectedlevel, AdsPageType.lf, false);
	}
	
	void OnEnable()
	{
		Debug.Log("time scale" + Time.timeScale);
		if (RPlayer.Instance)
		{
			RPlayer.Instance.PlayClip2 ();
		}
				
	}
	
	
	void ShowFail()
	{
		if (RPlayer.Instance)
		{
			RPlayer.Instance.PlayClip4 ();
		}
		
		failpage.SetActive (true);
		GirlGameConfigs.mee.showRotationAds(1, AdsPageType.lf, false);
		print ("SHOWING LEVEL FAIL AD");
		
	}
	
	public void RetryBtnClicked()
	{
		UIManager.Instance.ShowLoading();
		Application.LoadLevel("Level "+GameManager.selectedlevel);

		UIManager.Instance.Fail.gameObject.SetActive(false);


		if (NewUI.Instance)
		{
			NewUI.Instance.HideNewAllUI();
		}
		
		Debug.Log("RetrybuttonClicked");
		
		Debug.Log("carcontroller start checkPointPos="+CheckPoint1.PlayerSavePos);
		Debug.Log("transform.position::"+CheckPoint1.PlayerSavePos);
	
	}
	
	public void OnHomeClick()
	{
		CheckPoint1.ResetSavePoints ();
		// failEnabled is static, so its value would survive the scene load; it is cleared here
		// before going to the menu.
		failEnabled = false;
		Application.LoadLevel ("Menu");

		if (NewUI.Instance)
		{
			NewUI.Instance.HideNewAllUI();
		}
	}
	
}
