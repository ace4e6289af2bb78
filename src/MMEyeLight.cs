/*
 * Each frame, tints the light by the eye color preference. Value 0 gives black, which darkens it,
 * and 1 to 7 give red, green, blue, magenta, yellow, cyan and white. Any other value keeps the
 * last color.
 */
using System;
using UnityEngine;

[Serializable]
public class MMEyeLight : MonoBehaviour
{
	public virtual void Update()
	{
		var eyeLight = MMPreferences.eyeColor;
		if (eyeLight == 0) gameObject.GetComponent<Light>().color = Color.black;
		else if (eyeLight == 1) gameObject.GetComponent<Light>().color = Color.red;
		else if (eyeLight == 2) gameObject.GetComponent<Light>().color = Color.green;
		else if (eyeLight == 3) gameObject.GetComponent<Light>().color = Color.blue;
		else if (eyeLight == 4) gameObject.GetComponent<Light>().color = Color.magenta;
		else if (eyeLight == 5) gameObject.GetComponent<Light>().color = Color.yellow;
		else if (eyeLight == 6) gameObject.GetComponent<Light>().color = Color.cyan;
		else if (eyeLight == 7) gameObject.GetComponent<Light>().color = Color.white;
	}
}
