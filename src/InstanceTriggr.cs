using Invector.Utils;
using UnityEngine;

public class InstanceTriggr : MonoBehaviour
{
    public GameObject AITrggPnt;
    float Speed = 50f;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Entering a "Player" object does nothing yet.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
        }
    }

    void AIspeed()
    {
    }
}
