using UnityEngine;

public class CameraDelay : MonoBehaviour
{
    public GameObject Cam;
  
    // Use this for initialization
    void Awake()
    {
        // CamDelay turns Cam on ten seconds after Awake.
        Invoke("CamDelay", 10.0F);
        Debug.Log("Cam was delayed");

    }
    void Update()
    {

    }
    void CamDelay()
    {
        Cam.SetActive(true);
    }
}
