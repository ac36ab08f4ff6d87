/*
 * Counts down from 30 seconds each frame, draining the attached Image's fill amount and showing
 * the remaining time in fixed-point format.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimeDisplay : MonoBehaviour {
	Image FillImg;
	float time;
	public Text timeText;
	float timeAmt = 30f;
	void Start () 
	{
		FillImg = GetComponent<Image> ();
		time = timeAmt;
	}
	void Update () 
	{
		if (time >= 0) 
		{
			time -= Time.deltaTime;
			FillImg.fillAmount = time / timeAmt;
			timeText.text = "Time : " + time.ToString ("F");
		}
	}
}
