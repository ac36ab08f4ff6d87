using UnityEngine;

public class TweenCamera : MonoBehaviour {
	private Transform[] Pathtotal;

	public GameObject[] Cubes;
	public  Camera MainCam;

	private Vector3 path;
	// Use this for initialization
	void Start () {
		Pathtotal = new Transform[Cubes.Length];
		for (int i = 0; i < Cubes.Length; i++)
			Pathtotal[i] = Cubes[i].transform;
		// Moves the parent, not this object, along the path in world space over 2 s at constant
		// speed.
		iTween.MoveTo(gameObject.transform.parent.gameObject, iTween.Hash("path", Pathtotal, "time", 2f,"easetype", "Linear", "islocal", false));	
	}

	// Update is called once per frame
	void Update () {

	}
}
