/*
 * Tints a material once at start from GameManager.selectedcar, with cars 1 to 5 mapping to col1 to
 * col5, and leaves any other car's color unchanged.
 */
using UnityEngine;

public class UpgradeColors : MonoBehaviour {
	public static UpgradeColors obj;
	public Material mat;
	public Color col1;
	public Color col2;
	public Color col3;
	public Color col4;
	public Color col5;
	public int currentcolor = -1;
	void Awake() 
	{
		obj = this;
	}

	// Use this for initialization
	void  Start () 
	{	
		if (GameManager.selectedcar == 1) 
		{
			mat.color = col1;
		}
		else  if (GameManager.selectedcar == 2) 
		{
			mat.color = col2;
		}
		else  if (GameManager.selectedcar == 3) 
		{
			mat.color = col3;
		}
		else  if (GameManager.selectedcar == 4) 
		{
			mat.color = col4;
		}
		else  if (GameManager.selectedcar == 5) 
		{
			mat.color = col5;
		}
		// currentcolor starts at -1, so this override applies only when it has been set above zero
		// before Start runs; for example, 3 picks col3 whatever car is selected.
		if (currentcolor > 0) 
		{
			if (currentcolor == 1) 
			{
				mat.color = col1;
			}
			if (currentcolor == 2) 
			{
				mat.color = col2;
			}
			if (currentcolor == 3) 
			{
				mat.color = col3;
			}
			if (currentcolor == 4) 
			{
				mat.color = col4;
			}
			if (currentcolor == 5) 
			{
				mat.color = col5;
			}
		}
	}
}
