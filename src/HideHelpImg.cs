using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;

public class HideHelpImg : MonoBehaviour 
{
    public GameObject HelpImg;	
    // Use this for initialization
    void Start () 
    {
        // The object this script is on is hidden after three seconds, not HelpImg.
        Invoke("HideHelp", 3f);
    }
	
	// Update is called once per frame
	void Update ()
    {

    }
    public void HideHelp ()
    {
        gameObject.SetActive(false);
    }
}
