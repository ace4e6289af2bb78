/*
 * Shows a pulsing DEMO label in the middle of the screen, and removes itself at Start when
 * FrostyRegister has already accepted a key.
 */
using UnityEngine;

public class FrostyWatermark : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		// Checked only once, so registering later in the same scene leaves the watermark in place.
		if (FrostyRegister.isRegistered)
			Destroy (this.gameObject);
	}
	
	public GUIStyle watermarkStyle;
	
	public void OnGUI(){
		
		// Alpha swings between 0 and 0.5 and repeats about every 25 seconds (2π / 0.25).
		var watermarkAlpha = Mathf.Sin (Time.realtimeSinceStartup * 0.25f) * 0.25f + 0.25f;
		
		// The shared style is changed in place each frame, so the alpha sticks to the style asset.
		var watermarkColor = watermarkStyle.normal.textColor;
		watermarkColor.a = watermarkAlpha;
		watermarkStyle.normal.textColor = watermarkColor;
		
		GUI.Label (new Rect (Screen.width/2 - 300, Screen.height/2- 100, 600, 200), "DEMO", watermarkStyle);
	}
}
