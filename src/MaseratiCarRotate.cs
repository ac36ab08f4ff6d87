using UnityEngine;

public class MaseratiCarRotate : MonoBehaviour
{
    public float Speed = 1f;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // This turns Speed degrees per rendered frame, so the spin rate follows the frame rate.
        transform.Rotate(0f, Speed, 0f);
    }
}
