/*
 * Signals level completion when an object named CarTrigger enters this trigger.
 */
using UnityEngine;

public class LCCheck : MonoBehaviour {
	
	public GameObject CarCube;
	
	public static bool completed=false;
	
	bool lc;
	
	
	// Use this for initialization
	void Start () 
	{
		CarCube = GetComponent<GameObject>();
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		print("got obj:"+other.name);
		// lc makes this fire only once per instance, even if the car enters again.
		if (other.name == "CarTrigger" && !lc)
		{
			lc = true;
			completed = true;
			UIManager.Instance.ShowComplete ();
		}		
	}
	
}
