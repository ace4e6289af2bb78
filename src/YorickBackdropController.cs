/*
 * Shows the Fire child when YorickPreferences.spectralFire is 1 and the Spectral child when it is
 * 2, touching them only when the value changes.
 */
using UnityEngine;

[System.Serializable]
public class YorickBackdropController : MonoBehaviour
{
    private int lastValue = 0;

    public void Update()
    {
        if (lastValue == YorickPreferences.spectralFire)
            return;

        lastValue = YorickPreferences.spectralFire;

        Transform fire = transform.Find("Fire");
        Transform spectral = transform.Find("Spectral");

        fire.gameObject.active = lastValue == 1;
        spectral.gameObject.active = lastValue == 2;
    }
}
