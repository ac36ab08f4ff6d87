/*
 * Deactivates every car in the cars array, then activates only the one GameManager.selectedcar
 * picks; the index is one-based, so 1 selects cars[0].
 */
using UnityEngine;
using UnityStandardAssets.Vehicles.Car;

public class CarSelector : MonoBehaviour {
    public GameObject[] cars;	
	// Use this for initialization
	void Awake()
    {
        Debug.Log("selectedcar::" + GameManager.selectedcar);
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i].SetActive(false);
        }
			cars[GameManager.selectedcar - 1].SetActive(true);       
    }	
}
