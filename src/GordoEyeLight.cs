/*
 * Each frame, sets the light colour from GordoPreferences.eyeColor: 0 is black, so the light has
 * no effect, and 1 to 7 run from red to white. Other values keep the current colour.
 */
using UnityEngine;

public class GordoEyeLight : MonoBehaviour {
	public void Update () {
		var colorSetting = GordoPreferences.eyeColor;
		if (colorSetting == 0) gameObject.GetComponent<Light>().color = Color.black;
		if (colorSetting == 1) gameObject.GetComponent<Light>().color = Color.red;
		if (colorSetting == 2) gameObject.GetComponent<Light>().color = Color.green;
		if (colorSetting == 3) gameObject.GetComponent<Light>().color = Color.blue;
		if (colorSetting == 4) gameObject.GetComponent<Light>().color = Color.magenta;
		if (colorSetting == 5) gameObject.GetComponent<Light>().color = Color.yellow;
		if (colorSetting == 6) gameObject.GetComponent<Light>().color = Color.cyan;
		if (colorSetting == 7) gameObject.GetComponent<Light>().color = Color.white;
	}
}
