using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// OnTriggerEnter fires only when one of the two colliders is a trigger.
/// </summary>
public class LoadLevel1 : MonoBehaviour
{
    public GameObject TriggerLoader;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
        }
    }
}
