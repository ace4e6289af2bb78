/*
 * Drives this object's Light each frame from shared preferences. Intensity is twice
 * fillLightIntensity, fillLightColor picks one of eight colours, and fillLightPosition picks one
 * of nine world positions around the model.
 */
using UnityEngine;

[System.Serializable]
public class YorickFillLightController : MonoBehaviour
{
    /// <summary>
    /// These distances lay out the nine positions: xdist sideways, ydist above or below height 20,
    /// zdist forward, and zback pulled in for the upper and middle side spots.
    /// </summary>
    public int xdist = 100;
    public int ydist = 60;
    public int zdist = 100;
    public int zback = 40;


    public void Update()
    {
        gameObject.GetComponent<Light>().intensity = YorickPreferences.fillLightIntensity * 2;

        int value = YorickPreferences.fillLightColor;

        if (value == 0)
            gameObject.GetComponent<Light>().color = Color.black;
        else if (value == 1)
            gameObject.GetComponent<Light>().color = Color.red;
        else if (value == 2)
            gameObject.GetComponent<Light>().color = Color.green;
        else if (value == 3)
            gameObject.GetComponent<Light>().color = Color.blue;
        else if (value == 4)
            gameObject.GetComponent<Light>().color = Color.magenta;
        else if (value == 5)
            gameObject.GetComponent<Light>().color = Color.yellow;
        else if (value == 6)
            gameObject.GetComponent<Light>().color = Color.cyan;
        else if (value == 7)
            gameObject.GetComponent<Light>().color = Color.white;

        value = YorickPreferences.fillLightPosition;

        // Positions form a three by three grid read row by row: 0 to 2 high, 3 to 5 level, 6 to 8
        // low, each row running from +x through centre to -x. With defaults, 0 is (100, 80, 60)
        // and 7 is (0, -40, 100); the low side spots use a fixed 30 instead of zback, and values
        // above 8 leave the light where it was.
        if (value == 0)
            transform.position = new Vector3(xdist, 20 + ydist, zdist - zback);
        else if (value == 1)
            transform.position = new Vector3(0, 20 + ydist, zdist);
        else if (value == 2)
            transform.position = new Vector3(-xdist, 20 + ydist, zdist - zback);
        else if (value == 3)
            transform.position = new Vector3(xdist, 20, zdist - zback);
        else if (value == 4)
            transform.position = new Vector3(0, 20, zdist);
        else if (value == 5)
            transform.position = new Vector3(-xdist, 20, zdist - zback);
        else if (value == 6)
            transform.position = new Vector3(xdist, 20 - ydist, zdist - 30);
        else if (value == 7)
            transform.position = new Vector3(0, 20 - ydist, zdist);
        else if (value == 8)
            transform.position = new Vector3(-xdist, 20 - ydist, zdist - 30);
    }
}
