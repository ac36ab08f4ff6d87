using UnityEngine;

public class TopAngleCamera : MonoBehaviour {


	public Camera Topanglecamera;
	public Transform target;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Turns this object, not Topanglecamera, to face target when a Player-tagged collider enters
	/// the trigger.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player") 
		{
			gameObject.transform.LookAt (target);
			Debug.Log ("***********");
		}
	}
}
