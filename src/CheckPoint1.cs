/*
 * Stores the position of a Player-tagged collider entering this trigger as a shared respawn point
 * and marks this object as the current checkpoint; Start also hides UI and requests an in-game ad.
 */
using UnityEngine;
using Facebook.Unity;
using LI.Core.Scripts.UI;

public class CheckPoint1 : MonoBehaviour
{
	public GameObject checkpoint;
	public static Vector3 PlayerSavePos;
	public static Vector3 PlayersaveRot;
	// Use this for initialization
	void Start()
	{
		NewUI.Instance.HideNewAllUI();
		GirlGameConfigs.mee.showRotationAds(1, AdsPageType.ingame, false);
	}
	// Update is called once per frame
	void Update()
	{

	}

	/// <summary>
	/// GTARacer.Spawn treats zero as no saved point, so after this reset it spawns at its default
	/// point.
	/// </summary>
	public static void ResetSavePoints()
	{
		PlayerSavePos = Vector3.zero;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			LEVELMANAGER.currentCheckpoint = gameObject;
			//Set Respawn Point
			PlayerSavePos = other.gameObject.transform.position;


		}
		Debug.Log("Activated Checkpoint" +
				 transform.position);

	}
}
