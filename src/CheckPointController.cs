using UnityEngine;

public class CheckPointController : MonoBehaviour
{

    public static CheckPointController obj;
	GameObject[] checkpoints;

	/// <summary>
	/// Static, so it outlives this object; -1 means no checkpoint reached yet.
	/// </summary>
	static int lasttriggered = -1;//gives you index your player has triggered last

	static GameObject main;

	private Vector3 savedposition;
	private Vector3 savedrotation;

	GameObject Mustang;

	void Awake () 
	{
		obj = this;
		
		main = this.transform.gameObject;
	}
    void Start()
    {

		Init();
        Mustang = GameObject.Find("");
        // Puts the car back at the last checkpoint reached, with its rotation.
        if (Mustang != null && TrigPos() != null &&(lasttriggered >= 0))
        {
            Mustang.transform.position = TrigPos().transform.position;
             Mustang.transform.eulerAngles = TrigPos().transform.eulerAngles;
            Debug.Log("________");
        }

    
    }
    public int  TriggeredIndex()
    {
        return lasttriggered;
    }
	void Init()
	{
		checkpoints = new GameObject[this.transform.childCount];

		for (int i = 0; i < this.transform.childCount; i++) 
		{
			checkpoints[i] = this.transform.GetChild(i).gameObject;

			// Each checkpoint's index is its child order, which TrigPos relies on.
			checkpoints[i].GetComponent<CheckPoint>().index = i;//So when ever you player triggers you only need index;
		}
	}

	public void CallTrigger (int indx, Vector3 pos, Vector3 rot)
	{
		// Only the index is kept; pos and rot are not stored.
		lasttriggered = indx;
	}


    /// <summary>
    /// Clears the saved checkpoint, so the next Start leaves the car where it is.
    /// </summary>
    public static void Reset()
    {
         lasttriggered = -1;

    }
	/// <summary>
	/// Returns the transform of the last triggered game object
	/// </summary>
	/// <returns>The positon.</returns>

	public static Transform TrigPos ()
	{
		Transform mPos = null;

        
        if (lasttriggered != -1) 
		{
			mPos = main.transform.GetChild (lasttriggered);
		} 
        

		return mPos;
	}
}
