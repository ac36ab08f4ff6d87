/*
 * Runs the settings page. It mirrors AudioListener.volume in an on/off button pair, mutes or
 * unmutes on click, and can return to the Menu scene or request a promo code with a fixed message.
 */
using UnityEngine;

public class Setting : MonoBehaviour {
	
	public GameObject 	OnBtn;
	public GameObject	OffBtn;
	
	// Use this for initialization
	void Start () 
	{
		GirlGameConfigs.hidePlusButton ();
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
	}
	
	public void OnClickSettingButton()
	{
		UIManager.Instance.ShowSettings ();
	}
	
	public void On_Click()
	{
		OffBtn.SetActive(true);
		OnBtn.SetActive(false);
		// AudioListener.volume is global and static, so the mute stays in effect across scenes
		// until Off_Click sets it back to 1.
		AudioListener.volume = 0;
	}
	
	public void Off_Click()
	{
		OffBtn.SetActive(false);
		OnBtn.SetActive(true);
		AudioListener.volume = 1;
	}
	
	

	
	public void OnMenuBackClick()
	{
		UIManager.Instance.ShowMenu ();

		Application.LoadLevel ("Menu");
		
	}

	public void PromocodeClick()
	{
		GirlGameConfigs.mee.usePromoCode ("Get 1000 coins free!");
	}
	
	
}
