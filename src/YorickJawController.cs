/*
 * Opens the jaw while Left Shift is held by easing a pivot's local x angle from 270 to 290
 * degrees, then closes it again on release.
 */
using UnityEngine;

[System.Serializable]
public class YorickJawController : MonoBehaviour
{
    public Transform transformToPivot;

    private float amountOpen;

    private float speed = 10.0f;

    private int angleMin = 270;
    private int angleMax = 290;

    public void Update()
    {
        bool open = false;
        if (Input.GetKey(KeyCode.LeftShift)) open = true;

        // At speed 10 the amount crosses 0 to 1 in a tenth of a second and stays clamped there; an
        // amount of 0.5 eases to about 284 degrees.
        if (open)
            amountOpen = Mathf.Min(1, amountOpen + Time.deltaTime * speed);
        else
            amountOpen = Mathf.Max(0, amountOpen - Time.deltaTime * speed);

        float effectAmount = Mathf.Sin(amountOpen * Mathf.PI / 2);
        float angle = effectAmount * angleMax + (1 - effectAmount) * angleMin;

        transformToPivot.localEulerAngles = new Vector3(angle, 0, 0);
    }
}
