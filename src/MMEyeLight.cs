using System;
using UnityEngine;

[Serializable]
public class MMEyeLight : MonoBehaviour
{
	public MMEyeLight()
	{
	}

	public virtual void Update()
	{
		var eyeLight = MMPreferences.eyeColor;
		// Colour 0 gives a black light, which turns the glow off. Values outside 0 to 7 keep the
		// current colour.
		if (eyeLight == 0) ((Component) this).gameObject.GetComponent<Light>().color = Color.black;
		else if (eyeLight == 1) ((Component) this).gameObject.GetComponent<Light>().color = Color.red;
		else if (eyeLight == 2) ((Component) this).gameObject.GetComponent<Light>().color = Color.green;
		else if (eyeLight == 3) ((Component) this).gameObject.GetComponent<Light>().color = Color.blue;
		else if (eyeLight == 4) ((Component) this).gameObject.GetComponent<Light>().color = Color.magenta;
		else if (eyeLight == 5) ((Component) this).gameObject.GetComponent<Light>().color = Color.yellow;
		else if (eyeLight == 6) ((Component) this).gameObject.GetComponent<Light>().color = Color.cyan;
		else if (eyeLight == 7) ((Component) this).gameObject.GetComponent<Light>().color = Color.white;
	}
}
