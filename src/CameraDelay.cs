using UnityEngine;

public class CameraDelay : MonoBehaviour
{
    public GameObject Cam;
  
    // Use this for initialization
    void Awake()
    {
        // CamDelay runs ten seconds after Awake, even while this object is active.
        Invoke("CamDelay", 10.0F);
        Debug.Log("Cam was delayed");

    }
    void Update()
    {

    }
    void CamDelay()
    {
        gameObject.SetActive(true);
    }
}
