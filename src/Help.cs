/*
 * Shows the help image once and then starts the game. The image fades in from alpha 0 in 0.1 steps
 * every 0.1 s, and after 2 s it fades out in 0.05 steps every 0.05 s. At the end the help key is
 * stored and the selected level loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Help : MonoBehaviour {
	
	public Image helpimg;
	
	void Start()
	{
		StartCoroutine(FadeIn());
		Invoke("CloseImg", 2f);
	}
	
	void CloseImg()
	{
		StartCoroutine(FadeOut());
	}
	
	IEnumerator FadeIn()
	{
		Color col = helpimg.color;
		float ft =0;
		while(ft<=1)
		{
			col.a = ft;
			helpimg.color = col;
			yield return new WaitForSeconds(0.1f);
			ft+=0.1f;
		}
	}

	IEnumerator FadeOut()
	{
		Color col = helpimg.color;
		float ft =1;
		while(ft>0)
		{
			col.a = ft;
			helpimg.color = col;
			yield return new WaitForSeconds(0.05f);
			ft-=0.05f;
		}
		PlayerPrefs.SetString("bmxracerhelpkey","keysetted");
		Application.LoadLevel("Level "+GameManager.selectedlevel);
	}
}
