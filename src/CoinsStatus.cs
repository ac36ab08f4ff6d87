/*
 * Shows the saved coin count in a text field, refreshing each time GameManager raises
 * coinsStatusEvent while this object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class CoinsStatus : MonoBehaviour {
    [SerializeField]
    private Text coinText;
    private void OnEnable()
    {
        GameManager.coinsStatusEvent += UpdateCoinStatus;
    }

    private void UpdateCoinStatus()
    {
        coinText.text = GameManager.SavedCoins + "";
    }
    private void OnDisable()
    {
        GameManager.coinsStatusEvent -= UpdateCoinStatus;
    }
}
