using UnityEngine;

public class LEVELMANAGER : MonoBehaviour
{
    public static LEVELMANAGER Instance;

    public static GameObject currentCheckpoint;
    RCC_CarControllerV3 player;
    // Start is called before the first frame update
    void Start()
    {

        // This takes the first car controller found in the scene, or null if none exists.
        player = FindObjectOfType<RCC_CarControllerV3>();
    }

   
}
