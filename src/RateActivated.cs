/*
 * Holds handlers for a rating prompt's buttons; PlayNow returns to the main menu through the
 * shared UIManager instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class RateActivated : MonoBehaviour
{
    public Button[] buttons;
 
    
    void Start()
    {

    }


    void Update()
    {

    }

    public void Clicked()
    {

        UIManager.Instance.Menu.GetComponentInChildren<RateActivated>();

    }

    public void YesClicked()
    {

    }
   
    public void Noclicked()
    {

    }

    public void PlayNow()
    {
        UIManager.Instance.ShowMenu();
    }
}
