using UnityEngine;

public class PlanesRot : MonoBehaviour
{
    public GameObject Planes;
    private float Speed = 1f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is private, so the one-degree-per-frame spin cannot be set in the Inspector.
        transform.Rotate(0f, Speed, 0f);

    }
}
