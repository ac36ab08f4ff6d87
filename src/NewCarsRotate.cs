using UnityEngine;

public class NewCarsRotate : MonoBehaviour
{
    public float Speed = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
    }


    void FixedUpdate()
    {
        // This runs in FixedUpdate, so the spin rate follows the physics step, not the frame rate.
        transform.Rotate(0f, Speed, 0f);

    }
}
