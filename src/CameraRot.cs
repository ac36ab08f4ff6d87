using UnityEngine;

public class CameraRot : MonoBehaviour
{
    public GameObject CameraPos;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            // The spawn height is scaled by the frame time, so it differs from frame to frame.
            Instantiate(CameraPos, new Vector3(0, 40f * Time.deltaTime, 0), Quaternion.identity);
            Debug.Log("************");
        }
    }
    
    }
