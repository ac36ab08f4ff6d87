/*
 * Spins this transform about its local X axis by Speed degrees every frame.
 */
using UnityEngine;

public class WheelsRot : MonoBehaviour {

	public float Speed = 1300f;

	void Start () {

	}

	void Update () {
		transform.Rotate (Speed, 0f, 0f);
	}
}
