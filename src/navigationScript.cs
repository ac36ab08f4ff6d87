using UnityEngine;
using UnityEngine.AI;

public class navigationScript : MonoBehaviour
{
    public GameObject FinishPoint;
    // Start is called before the first frame update
   

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The destination is reset every frame, so a moving FinishPoint is followed. FinishPoint
        // must be assigned.
        gameObject.GetComponent<NavMeshAgent>().SetDestination(FinishPoint.transform.position);
       
    }

   
}
