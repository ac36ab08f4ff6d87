/*
 * While the HelpIn pref key is absent, waits five seconds, then sets the key, fades the help image
 * in, tilts it back and forth, fades it out and hides it.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameHelp : MonoBehaviour
{
    public GameObject Imagee;

    private void Awake()
    {

        if (PlayerPrefs.HasKey("HelpIn"))
        {
            Imagee.SetActive(false);
            return;
        }
        Imagee.SetActive(false);
        Invoke("StartHelp", 5f);

    }

    void StartHelp()
    {
        PlayerPrefs.SetString("HelpIn", "true");
        Imagee.SetActive(true);
        // iTween calls SetVal here each frame with values from 0 to 1 over one second, which
        // drives the image alpha.
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "onupdate", "SetVal",
        "time", 1f));
        Invoke("Animate", 2);
        // Measured from StartHelp: fade-in runs 0–1 s, tilting starts at 2 s, fade-out runs 7–8 s,
        // and the image hides at 9 s.
        Invoke("ReBack", 7f);
    }

    void Animate()
    {
        iTween.RotateTo(Imagee.gameObject, iTween.Hash("z", -10, "loopType", iTween.LoopType.pingPong,
        "easeType", iTween.EaseType.easeInOutSine));
    }

    void ReBack()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0, "onupdate", "SetVal",
        "time", 1f));
        Invoke("SetActiveBack", 2f);
    }
    void SetActiveBack()
    {
        Imagee.SetActive(false);
    }
    void SetVal(float alp)
    {
        Image img = Imagee.GetComponent<Image>();
        Color c = img.color;
        c.a = alp;
        img.color = c;
    }
}
