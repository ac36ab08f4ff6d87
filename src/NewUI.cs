using UnityEngine;

namespace LI.Core.Scripts.UI
{
	/// <summary>
	/// The overlay buttons shown over the menu pages; buttons[0] unlocks everything.
	/// </summary>
	public class NewUI : MonoBehaviour
	{
		public static NewUI Instance;
		public GameObject[] buttons;

		void Awake()
		{
			Instance = this;
		}

		public void HideNewAllUI()
		{
			for (int i = 0; i < buttons.Length; i++)
				buttons[i].SetActive(false);
		}
	}
}
