/*
 * Pulses a "DEMO" label in the screen centre, with an alpha that follows a slow sine between 0 and
 * 0.5. Start removes the whole object once registration is confirmed.
 */
using System;
using UnityEngine;

[Serializable]
public class GordoWatermark : MonoBehaviour
{
	public GUIStyle watermarkStyle;

	public virtual void Start()
	{
		if (GordoRegister.isRegistered) Destroy(((Component) this).gameObject);
	}

	public virtual void OnGUI()
	{
		float alpha = Mathf.Sin(Time.realtimeSinceStartup * 0.25f) * 0.25f + 0.25f;
		Color watermarkColor = watermarkStyle.normal.textColor;
		watermarkColor.a = alpha;
		watermarkStyle.normal.textColor = watermarkColor;
		GUI.Label(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 100, 600, 200), "DEMO", watermarkStyle);
	}
}
