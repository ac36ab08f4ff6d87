using UnityEngine;
using Facebook.Unity;
using LI.Core.Scripts.UI;

public class CheckPointContinue : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public static void ShowContinue()
    {
        Debug.Log("@@@@@");
        // Restores normal speed in case play was paused before continuing.
        Time.timeScale = 1;
        UIManager.Instance.HideAll();
    }
}
