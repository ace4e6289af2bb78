using UnityEngine;

// this component should also be attached to a light gameobject as it modifies its properties

[System.Serializable]
public class FrostyEyeLight : MonoBehaviour
{
	public void Update()
	{
		// Values outside 0 to 7 leave the light colour unchanged.
		var c = FrostyPreferences.eyeColor;
		
		if (c == 0) gameObject.GetComponent<Light>().color = Color.black;
		else if (c == 1) gameObject.GetComponent<Light>().color = Color.red;
		else if (c == 2) gameObject.GetComponent<Light>().color = Color.green;
		else if (c == 3) gameObject.GetComponent<Light>().color = Color.blue;
		else if (c == 4) gameObject.GetComponent<Light>().color = Color.magenta;
		else if (c == 5) gameObject.GetComponent<Light>().color = Color.yellow;
		else if (c == 6) gameObject.GetComponent<Light>().color = Color.cyan;
		else if (c == 7) gameObject.GetComponent<Light>().color = Color.white;
	}
}
