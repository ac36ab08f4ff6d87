// Stand-in for the vehicle controller package (RCC): the members the game's scripts use, with no
// driving physics and no camera rendering.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public bool canControl = true;
}

public class RCC_Camera : MonoBehaviour
{
	public int cameraSwitchCount;
	public GameObject playerCar;

	/// <summary>
	/// Moves to the next camera view.
	/// </summary>
	public void ChangeCamera()
	{
		cameraSwitchCount++;
	}

	public void SetPlayerCar(GameObject car)
	{
		playerCar = car;
	}
}

public class RCC_CustomizerExample : MonoBehaviour
{
	public RCC_CarControllerV3 car;

	public void CheckUIs()
	{
		Debug.Log("Customizer follows " + car.name);
	}
}
