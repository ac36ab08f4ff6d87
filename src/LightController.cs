/*
 * Drives a light's brightness, or an object's X/Z scale, from the X rotation of its own transform
 * every frame, so the value peaks halfway between startValue and endValue and is zero outside that
 * range.
 */
using UnityEngine;

public class LightController : MonoBehaviour
{
    private GameObject LightObject;
    [SerializeField]
    private bool isLight;

    [SerializeField]
    private float startValue;
    [SerializeField]
    private float endValue;
    [SerializeField]
    private float maxIntensity;

    private float intensity;
    // Start is called before the first frame update
    void Start()
    {
        LightObject = this.transform.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        if (LightObject == null)
            return;
        SetIntensity(LightObject.transform.eulerAngles.x);
    }


    void SetIntensity(float currentAngle)
    {
        // The split is at the midpoint: with startValue 0 and endValue 180 it falls at 90, so an
        // angle of 45 gives (45-0)/100 = 0.45 and 150 gives (180-150)/100 = 0.3.
        if (currentAngle < (endValue - startValue) / 2 + startValue)
        {
            intensity = RisingIntensity(currentAngle, startValue, endValue);
        }
        else
        {
            intensity = FallingIntensity(currentAngle, startValue, endValue);
        }

        if (isLight)
        {
            intensity = Mathf.Clamp(intensity, 0, maxIntensity);
            LightObject.GetComponent<Light>().intensity = intensity;
        }
        else
        {
            // Objects without a light get nine times the value before clamping, so 0.45 becomes
            // 4.05 units of X and Z scale.
            intensity *= 9;
            intensity = Mathf.Clamp(intensity, 0, maxIntensity);
            LightObject.transform.localScale = new Vector3(intensity, 1, intensity);
        }

    }

    float RisingIntensity(float _current, float sValue, float eValue)
    {
        if (_current < sValue)
            return 0;
        return (_current - sValue) / 100;

    }

    float FallingIntensity(float _current, float sValue, float eValue)
    {
        if (_current > eValue)
            return 0;
        return (eValue - _current) / 100;
    }
}
