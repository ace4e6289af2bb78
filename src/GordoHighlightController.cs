/*
 * Drives a light's brightness, colour and placement each frame from the values held in
 * GordoPreferences. Intensity is always twice the preference value. The colour and position
 * indices each choose a fixed entry, and an index outside a switch's cases leaves that setting as
 * it was. The nine positions form a three-by-three grid: the rows are set by ydist, the columns by
 * xdist, and the side columns are pulled back in z.
 */
using UnityEngine;

[System.Serializable]
public class GordoHighlightController : MonoBehaviour {
	public int xdist = 100;
	public int ydist = 60;
	public int zdist = 100;
	public int zback = 40;
	public void  Update (){
		
		GetComponent<Light>().intensity = GordoPreferences.highlightIntensity*2;
		
		// Indices 0 to 7 map to colours; any other value keeps the previous colour.
		switch(GordoPreferences.highlightColor){
		case 0: GetComponent<Light>().color = Color.black; break;
		case 1: GetComponent<Light>().color = Color.red; break;
		case 2: GetComponent<Light>().color = Color.green; break;
		case 3: GetComponent<Light>().color = Color.blue; break;
		case 4: GetComponent<Light>().color = Color.magenta; break;
		case 5: GetComponent<Light>().color = Color.yellow; break;
		case 6: GetComponent<Light>().color = Color.cyan; break;
		case 7: GetComponent<Light>().color = Color.white; break;
		}
		
		
		// Rows go top to bottom and columns go from +x to -x. With the defaults, case 0 gives
		// (100, 80, 60).
		switch(GordoPreferences.highlightPosition){			
			
		case 0: transform.position = new Vector3(xdist, 20f+ydist, zdist-zback); break;
		case 1: transform.position = new Vector3(0, 20f+ydist, zdist); break;
		case 2: transform.position = new Vector3(-xdist, 20f+ydist, zdist-zback); break;
		case 3: transform.position = new Vector3(xdist, 20f, zdist-zback); break;
		case 4: transform.position = new Vector3(0, 20f, zdist); break;
		case 5: transform.position = new Vector3(-xdist, 20f, zdist-zback); break;
		// The bottom corners use a fixed pull-back of 30 instead of zback, so with the defaults
		// they sit at z 70.
		case 6: transform.position = new Vector3(xdist, 20f-ydist, zdist-30); break;
		case 7: transform.position = new Vector3(0, 20f-ydist, zdist); break;
		case 8: transform.position = new Vector3(-xdist, 20f-ydist,zdist-30); break;
		}
	}
}
