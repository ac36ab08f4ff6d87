/*
 * Holds public axis, mass-shift and flag fields as plain data, with no methods or behaviour of its
 * own.
 */
using UnityEngine;

public class controlHub : MonoBehaviour {


	public float Vertical;
	public float Horizontal;

	public float VerticalMassShift;
	public float HorizontalMassShift;

	public bool ESPMode;
	public bool rearBrakeOn;
	public bool restartBike=false;
	public bool fullRestartBike=false;


	public bool reverse;




}
