/*
 * Switches the RCC camera view when an object tagged Player enters this trigger. The camera is
 * found half a second after Start, so it must be found before any entry.
 */
using UnityEngine;

public class RingTriggerPnt : MonoBehaviour {
    public GameObject Cube;
    public static float Camera;
    int ChangeCamera = 0;
    GameObject carCamera;
    GameObject playerCar;
	// Use this for initialization
	void Start () {
        Invoke("SetCam", 0.5f);
    }
    void SetCam()
    {
        // Takes the first active RCC_Camera found in the scene.
        carCamera = FindObjectOfType<RCC_Camera>().gameObject;
    }
    
	// Update is called once per frame
	void Update () {
        
	}
    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            Debug.Log("________");
           

            if (carCamera.GetComponent<RCC_Camera>())
            {
                carCamera.GetComponent<RCC_Camera>().cameraSwitchCount = 4;
                carCamera.GetComponent<RCC_Camera>().ChangeCamera();
                
            }
            // With both lookups succeeding, one entry makes up to three ChangeCamera calls: one
            // above and two in ChangeCamPos.
            ChangeCamPos();
           
        }
    }
    void ChangeCamPos()
    {
        Debug.Log("Change CameraPos1");
        if (FindObjectOfType<RCC_Camera>())
        {
            FindObjectOfType<RCC_Camera>().ChangeCamera();
        }
        // cameraSwitchCount is set to 4 again here before the final switch.
        if (carCamera.GetComponent<RCC_Camera>())
        {
            carCamera.GetComponent<RCC_Camera>().cameraSwitchCount = 4;
            carCamera.GetComponent<RCC_Camera>().ChangeCamera();
            
        }
        Debug.Log("**********");
        
    }
}
