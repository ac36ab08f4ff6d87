/*
 * Stops physics from moving this body once a Player-tagged object collides with it, by switching
 * its Rigidbody to kinematic.
 */
using UnityEngine;

public class BallDelay : MonoBehaviour
{
    public GameObject Cube;

    private Rigidbody rb;
    // Use this for initialization
    void Awake()
    {
        rb = GetComponent<Rigidbody>();
    }
    void Start()
    {

    }
    void Update()
    {

    }
    private void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            rb.isKinematic = true;
            Debug.Log("*********");

        }
    }
}
