/*
 * Colours this object's Light every frame from YorickPreferences.eyeColor, mapping 0 to 7 onto
 * black, red, green, blue, magenta, yellow, cyan and white.
 */
using UnityEngine;

[System.Serializable]
public class YorickEyeLight : MonoBehaviour
{
    public void Update()
    {
        int value = YorickPreferences.eyeColor;

        // Values outside 0 to 7 match no branch, so the light keeps its last colour; 0 gives
        // black, which darkens the light without disabling it.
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
    }
}
