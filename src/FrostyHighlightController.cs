/*
 * Drives its Light from FrostyPreferences every frame. Intensity is twice highlightIntensity, the
 * color comes from an index 0 to 7, and the position from an index 0 to 8. Other indices keep the
 * current color or position.
 */
using UnityEngine;

// this component should also be attached to a light gameobject as it modifies its properties

[System.Serializable]
public class FrostyHighlightController : MonoBehaviour
{
	public int xdist = 100;
	
	public int ydist = 60;
	
	public int zdist = 100;
	
	public int zback = 40;
	
	public void Update()
	{
		gameObject.GetComponent<Light>().intensity = FrostyPreferences.highlightIntensity * 2;
		
		var c = FrostyPreferences.highlightColor;
		
		if (c == 0) gameObject.GetComponent<Light>().color = Color.black;
		else if (c == 1) gameObject.GetComponent<Light>().color = Color.red;
		else if (c == 2) gameObject.GetComponent<Light>().color = Color.green;
		else if (c == 3) gameObject.GetComponent<Light>().color = Color.blue;
		else if (c == 4) gameObject.GetComponent<Light>().color = Color.magenta;
		else if (c == 5) gameObject.GetComponent<Light>().color = Color.yellow;
		else if (c == 6) gameObject.GetComponent<Light>().color = Color.cyan;
		else if (c == 7) gameObject.GetComponent<Light>().color = Color.white;
		
		var p = FrostyPreferences.highlightPosition;
		
		// Uses the same 3 by 3 grid as the fill light, but lifted 20 in y. Side spots pull back by
		// zback, or by 30 on the bottom row. With the defaults, 0 gives (100, 80, 60) and 4 gives
		// (0, 20, 100).
		if (p == 0) transform.position = new Vector3(xdist, 20 + ydist, zdist - zback);
		else if (p == 1) transform.position = new Vector3(0, 20 + ydist, zdist);
		else if (p == 2) transform.position = new Vector3(0 - xdist, 20 + ydist, zdist - zback);
		else if (p == 3) transform.position = new Vector3(xdist, 20, zdist - zback);
		else if (p == 4) transform.position = new Vector3(0, 20, zdist);
		else if (p == 5) transform.position = new Vector3(0 - xdist, 20, zdist - zback);
		else if (p == 6) transform.position = new Vector3(xdist, 20 - ydist, zdist - 30);
		else if (p == 7) transform.position = new Vector3(0, 20 - ydist, zdist);
		else if (p == 8) transform.position = new Vector3(0 - xdist, 20 - ydist, zdist - 30);
	}
}
