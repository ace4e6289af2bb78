/*
 * Drives its Light from FrostyPreferences every frame. Intensity is twice fillLightIntensity, the
 * color comes from an index 0 to 7, and the position from an index 0 to 8. Indices outside those
 * ranges leave the current color or position as it was.
 */
using UnityEngine;

// this component should also be attached to a light gameobject as it modifies its properties

[System.Serializable]
public class FrostyFillLightController : MonoBehaviour
{
	public int xdist = 75;
	
	public int ydist = 50;
	
	public int zdist = 75;
	
	public int zback = 15;
	
	public void Update()
	{
		gameObject.GetComponent<Light>().intensity = FrostyPreferences.fillLightIntensity * 2;
		
		var c = FrostyPreferences.fillLightColor;
		
		if (c == 0) gameObject.GetComponent<Light>().color = Color.black;
		else if (c == 1) gameObject.GetComponent<Light>().color = Color.red;
		else if (c == 2) gameObject.GetComponent<Light>().color = Color.green;
		else if (c == 3) gameObject.GetComponent<Light>().color = Color.blue;
		else if (c == 4) gameObject.GetComponent<Light>().color = Color.magenta;
		else if (c == 5) gameObject.GetComponent<Light>().color = Color.yellow;
		else if (c == 6) gameObject.GetComponent<Light>().color = Color.cyan;
		else if (c == 7) gameObject.GetComponent<Light>().color = Color.white;
		
		var p = FrostyPreferences.fillLightPosition;
		
		// The positions form a 3 by 3 grid read in rows of three: top, middle and bottom by ydist;
		// +x, center and -x by xdist. Side spots have z reduced by zback, or by 30 on the bottom
		// row. With the defaults, 0 gives (75, 50, 60).
		if (p == 0) transform.position = new Vector3(xdist, ydist, zdist - zback);
		else if (p == 1) transform.position = new Vector3(0, ydist, zdist);
		else if (p == 2) transform.position = new Vector3(0 - xdist, ydist, zdist - zback);
		else if (p == 3) transform.position = new Vector3(xdist, 0, zdist - zback);
		else if (p == 4) transform.position = new Vector3(0, 0, zdist);
		else if (p == 5) transform.position = new Vector3(0 - xdist, 0, zdist - zback);
		else if (p == 6) transform.position = new Vector3(xdist, 0 - ydist, zdist - 30);
		else if (p == 7) transform.position = new Vector3(0, 0 - ydist, zdist);
		else if (p == 8) transform.position = new Vector3(0 - xdist, 0 - ydist, zdist - 30);
	}
}
