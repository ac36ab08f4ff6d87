/*
 * Spawns the player's car at a start point and can respawn it later. Awake exposes this instance
 * through the static mee so other scripts can call Spawn. Spawn destroys every controllable RCC
 * car, creates a fresh copy of mycar at the last saved checkpoint when there is one, enables its
 * controller and camera, and points the scene's RCC camera and customizer at it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Facebook.MiniJSON;
using Random = System.Random;
using UnityEngine.Events;
using UnityEngine.Advertisements;

public class GTARacer : MonoBehaviour
{

    public Transform spawnPoint;
    public GameObject mycar;

	public static GTARacer mee;

    [SerializeField] private Transform initPosition;
    [SerializeField] private GameObject RCC_Camera;

    private void Awake()
    {
		mee = this;
    }

    void Start()
    {
        if (GirlGameConfigs.mee)
        {
            GirlGameConfigs.mee.showRotationAds(1, AdsPageType.ingame, false);
        }
        InitPlayer();
    }

    public void InitPlayer()
    {
        
        Instantiate(mycar, initPosition.position, initPosition.rotation);
    }

    public void Spawn()
    {

        // Cars whose canControl is false are left in place.
        RCC_CarControllerV3[] allCarPlayers = FindObjectsOfType<RCC_CarControllerV3>();
        for (int i = 0; i < allCarPlayers.Length; i++)
        {
            if (allCarPlayers[i].canControl)
            {
                Debug.Log("-->> car to destroy " + allCarPlayers[i].name);
                Destroy( allCarPlayers[i].gameObject);
            }
        }

        // A zero vector means no checkpoint was saved, as CheckPoint1.ResetSavePoints sets, so the
        // spawn point keeps its position.
        if (CheckPoint1.PlayerSavePos != Vector3.zero)
        {
            // This moves the spawn point itself, so later spawns keep using this spot even after
            // the save is cleared.
            spawnPoint.position = CheckPoint1.PlayerSavePos;
        }

        GameObject track = Instantiate(mycar, spawnPoint.position, spawnPoint.rotation);
        track.gameObject.SetActive(true);
        if (track.GetComponent<RCC_CarControllerV3>() != null)
        {
            track.GetComponent<RCC_CarControllerV3>().enabled = true;
        }
        if (track.GetComponent<RCC_Camera>() != null)
        {
            track.GetComponent<RCC_Camera>().enabled = true;
        }
        track.GetComponent<RCC_CarControllerV3>().canControl = true;

        if (FindObjectOfType<RCC_Camera>() != null)
            FindObjectOfType<RCC_Camera>().SetPlayerCar(track);

        if (FindObjectOfType<RCC_CustomizerExample>() != null)
        {
            FindObjectOfType<RCC_CustomizerExample>().car = track.GetComponent<RCC_CarControllerV3>();
            FindObjectOfType<RCC_CustomizerExample>().CheckUIs();

        }
    }

}
