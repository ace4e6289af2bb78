/*
 * Each frame, applies the highlight preferences from MMPreferences to this object's Light: doubled
 * intensity, a colour chosen by index and a position on a three-by-three grid. The grid matches
 * the fill light's, except that every row is raised 20 units in y. An index outside the listed
 * cases keeps the previous colour or position.
 */
using System;
using UnityEngine;

[Serializable]
public class MMHighlightController : MonoBehaviour {
	
	/// <summary>
	/// Columns sit at x = xdist, 0, -xdist and rows at y = 20+ydist, 20, 20-ydist, while side
	/// columns move back in z by zback.
	/// </summary>
	public int xdist = 100;
	public int ydist = 60;
	public int zdist = 100;
	public int zback = 40;
	
	public virtual void Update () {
		gameObject.GetComponent<Light>().intensity = MMPreferences.highlightIntensity*2;
		
		switch ( MMPreferences.highlightColor ) {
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
		
		switch ( MMPreferences.highlightPosition ) {
			case 0:
				transform.position = new Vector3( xdist, 20+ydist, zdist-zback );
				break;
			case 1:
				transform.position = new Vector3( 0, 20+ydist, zdist );
				break;
			case 2:
				transform.position = new Vector3( -xdist, 20+ydist, zdist-zback );
				break;
			case 3:
				transform.position = new Vector3( xdist, 20, zdist-zback );
				break;
			case 4:
				transform.position = new Vector3( 0, 20, zdist );
				break;
			case 5:
				transform.position = new Vector3( -xdist, 20, zdist-zback );
				break;
			case 6:
				// Bottom-row side cells pull back a fixed 30 instead of zback: with the defaults
				// this gives (100, -40, 70).
				transform.position = new Vector3( xdist, 20-ydist, zdist-30 );
				break;
			case 7:
				transform.position = new Vector3( 0, 20-ydist, zdist );
				break;
			case 8:
				transform.position = new Vector3( -xdist, 20-ydist, zdist-30 );
				break;
		}
	}
}
