/*
 * Each frame, applies the fill light's strength, colour and position from GordoPreferences. Colour
 * codes 0 to 7 run from black to white. Position codes 0 to 8 choose a three-by-three grid of top,
 * middle and bottom rows, each with columns at +x, centre and -x. Codes outside these ranges keep
 * the current colour or position.
 */
using UnityEngine;

public class GordoFillLightController : MonoBehaviour {
	public int xdist = 75;
	public int ydist = 50;
	public int zdist = 75;
	public int zback = 15;
	
	public void Update () {
		// The preference is doubled, so 0.5 gives an intensity of 1.
		gameObject.GetComponent<Light>().intensity = GordoPreferences.fillLightIntensity * 2;
		
		int colorSetting = GordoPreferences.fillLightColor;
		if (colorSetting == 0) gameObject.GetComponent<Light>().color = Color.black;
		if (colorSetting == 1) gameObject.GetComponent<Light>().color = Color.red;
		if (colorSetting == 2) gameObject.GetComponent<Light>().color = Color.green;
		if (colorSetting == 3) gameObject.GetComponent<Light>().color = Color.blue;
		if (colorSetting == 4) gameObject.GetComponent<Light>().color = Color.magenta;
		if (colorSetting == 5) gameObject.GetComponent<Light>().color = Color.yellow;
		if (colorSetting == 6) gameObject.GetComponent<Light>().color = Color.cyan;
		if (colorSetting == 7) gameObject.GetComponent<Light>().color = Color.white;
		
		// The centre column sits at z 75. The side columns come forward by zback to z 60, and the
		// bottom corners come forward by 30 to z 45. For example, code 0 is (75, 50, 60).
		int posSetting = GordoPreferences.fillLightPosition;
		if (posSetting == 0) transform.position = new Vector3 (xdist,       ydist,      zdist-zback);
		if (posSetting == 1) transform.position = new Vector3      (0,      ydist,      zdist);
		if (posSetting == 2) transform.position = new Vector3 (-xdist,      ydist,      zdist-zback);
		if (posSetting == 3) transform.position = new Vector3  (xdist,	       0,      zdist-zback);
		if (posSetting == 4) transform.position = new Vector3  (0,	           0,      zdist);
		if (posSetting == 5) transform.position = new Vector3  (-xdist,	       0,      zdist-zback);
		if (posSetting == 6) transform.position = new Vector3  (xdist,	-ydist,    zdist-30);
		if (posSetting == 7) transform.position = new Vector3  (0,		-ydist,      zdist);
		if (posSetting == 8) transform.position = new Vector3  (-xdist,	-ydist,	   zdist-30);
	}
}
