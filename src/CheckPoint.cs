/*
 * Marks a checkpoint as reached the first time a collider named CarTrigger enters it. It then
 * reports its index to the shared CheckPointController, lifts the ring (second child of the first
 * child) by 5 units and hides that effect later.
 */
using UnityEngine;
public class CheckPoint : MonoBehaviour
{
	
	bool activated;
    public int index = -1;
    GameObject eff;
	// Use this for initialization
	void Start ()
    {
      
	}
	
	void OnTriggerEnter(Collider other)
    {
        if((other.name == "CarTrigger") && !activated)
        {
            activated = true;
            print(" CheckPoint Triggered " + index + "name:");
            CheckPointController.obj.CallTrigger(index, transform.position, transform.eulerAngles);
            if(transform.childCount > 0)
            {
                eff = transform.GetChild(0).gameObject;
                var ring = eff.transform.GetChild(1).gameObject;
                iTween.MoveTo(ring, iTween.Hash("y", ring.transform.position.y + 5, "time", 1f));
                // HideEff depends on eff being set just above, and it runs three seconds after the
                // one-second lift.
                Invoke("HideEff", 3);

            }
        }
    }
    void HideEff()
    {
        eff.SetActive(false);
    }
}
