using UnityEngine;

public class RingRotate : MonoBehaviour
{
    public GameObject ring;
    // Use this for initialization
    float Speed = 0.5f;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Turns Speed degrees each frame, so the spin rate follows the frame rate.
        transform.Rotate(0, 0, Speed);
       
	}
}
