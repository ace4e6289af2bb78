/*
 * Each frame, copies the fill-light preferences from MMPreferences onto this object's Light:
 * intensity, a colour chosen by index and a position chosen by index from a three-by-three grid in
 * front of the origin. An index outside the listed cases leaves the previous colour or position in
 * place.
 */
using System;
using UnityEngine;

[Serializable]
public class MMFillLightController : MonoBehaviour {
	
	/// <summary>
	/// Grid spacing: columns sit at x = xdist, 0, -xdist and rows at y = ydist, 0, -ydist, while
	/// side columns are pulled back in z by zback.
	/// </summary>
	public int xdist = 100;
	public int ydist = 60;
	public int zdist = 100;
	public int zback = 40;
	
	public virtual void Update () {
		// The preference is doubled, so 0.5 gives intensity 1.
		gameObject.GetComponent<Light>().intensity = MMPreferences.fillLightIntensity*2;
		
		switch ( MMPreferences.fillLightColor ) {
			case 0:
				gameObject.GetComponent<Light>().color = Color.black;
				break;
			case 1:
				gameObject.GetComponent<Light>().color = Color.red;
				break;
			case 2:
				gameObject.GetComponent<Light>().color = Color.green;
				break;
			case 3:
				gameObject.GetComponent<Light>().color = Color.blue;
				break;
			case 4:
				gameObject.GetComponent<Light>().color = Color.magenta;
				break;
			case 5:
				gameObject.GetComponent<Light>().color = Color.yellow;
				break;
			case 6:
				gameObject.GetComponent<Light>().color = Color.cyan;
				break;
			case 7:
				gameObject.GetComponent<Light>().color = Color.white;
				break;
		}
		
		switch ( MMPreferences.fillLightPosition ) {
			case 0:
				transform.position = new Vector3( xdist, ydist, zdist-zback );
				break;
			case 1:
				transform.position = new Vector3( 0, ydist, zdist );
				break;
			case 2:
				transform.position = new Vector3( -xdist, ydist, zdist-zback );
				break;
			case 3:
				transform.position = new Vector3( xdist, 0, zdist-zback );
				break;
			case 4:
				transform.position = new Vector3( 0, 0, zdist );
				break;
			case 5:
				transform.position = new Vector3( -xdist, 0, zdist-zback );
				break;
			case 6:
				// Bottom-row side cells pull back by a fixed 30 instead of zback, giving (100,
				// -60, 70) with the defaults.
				transform.position = new Vector3( xdist, 0-ydist, zdist-30 );
				break;
			case 7:
				transform.position = new Vector3( 0, 0-ydist, zdist );
				break;
			case 8:
				transform.position = new Vector3( -xdist, 0-ydist, zdist-30 );
				break;
		}
	}
}
