using UnityEngine;

public class OnMouseDownN : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        // Taps while the pause panel is showing are ignored, so pause never opens twice.
        if (UIManager.Instance.Pause.activeInHierarchy)
            return;
        UIManager.Instance.OnPauseBtnClick();
    }
}
