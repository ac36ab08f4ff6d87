/*
 * Waits one second after start, then runs a loop of 0.05-second waits that lowers a counter from 1
 * to zero, about one second. Then it records a PlayerPrefs flag and loads the scene for the
 * selected level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class help1 : MonoBehaviour {
	public Image helpimg;
	// Use this for initialization
	void Start () 
	{
		Invoke ("CloseImg", 1);
	}
	void CloseImg()
	{
		StartCoroutine (FadeOut ());
	}
	IEnumerator FadeIn()
	{
		Color col = helpimg.color;
		float ft = 0f;
		while (ft <= 10f) 
		{
			col.a = ft;
			helpimg.color = col;
			yield return new WaitForSeconds (0.1f);
			ft += 0.01f;
		}
	}

	IEnumerator FadeOut()
	{
		float ft =1f;
		while (ft >0) {

			yield return new WaitForSeconds (0.05f);
			ft -= 0.05f;
		}
		PlayerPrefs.SetString ("bmxracerhelpkey", "keysetted");
		Application.LoadLevel ("Level " + GameManager.selectedlevel);
	}
}
