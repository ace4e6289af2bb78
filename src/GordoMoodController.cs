/*
 * Handles the s, d and Backslash keys. Backslash fades in a full-screen blocking texture, drawn in
 * OnGUI over one second. S and d clear the blocker and turn the object to 0 or 180 degrees about
 * y. The interior light flickers, and it dims to dark while the object is mid-turn.
 */
using UnityEngine;

[System.Serializable]
public class GordoMoodController : MonoBehaviour {

	public Texture2D cameraBlockerMaterial;
	bool showHappy = true;
	float currentAngle;
	double blockAmount = 1f;
	bool shouldHide;
    public Light interiorLight;
	public void  Update (){
		if(Input.GetKeyDown(KeyCode.Backslash)) shouldHide = true;
		
		if(Input.GetKeyDown("s")) {
			shouldHide = false;
			showHappy = true;
		}
		if(Input.GetKeyDown("d")) {
			shouldHide = false;
			showHappy = false;
		}
		
		if(shouldHide) {
			// Adds Time.deltaTime and clamps to 1, so a full fade takes one second either way.
			blockAmount = Mathf.Min(1f, (float)((blockAmount +Time.deltaTime)));
		} else {
			blockAmount = Mathf.Max(0, (float)(blockAmount-Time.deltaTime));
		}
		
		if(showHappy){
			// Turning at 360 degrees per second, a half-turn takes 0.5 s.
			currentAngle = Mathf.Max(0, currentAngle-360*Time.deltaTime);
		} else {
			currentAngle = Mathf.Min(180, currentAngle+360*Time.deltaTime);
		}
		
		transform.localEulerAngles = new Vector3(0, currentAngle, 0);
		
		// Each sum of three waves stays in -3 to 3, so the intensity before scaling stays in 2 to
		// 5.
		double red = Mathf.Sin(Time.timeSinceLevelLoad * 10) + Mathf.Cos(Time.timeSinceLevelLoad * 7) + Mathf.Sin(Time.timeSinceLevelLoad*2 + 30);
		
		double green = Mathf.Sin(Time.timeSinceLevelLoad * 20) + Mathf.Cos(Time.timeSinceLevelLoad * 17) + Mathf.Sin(Time.timeSinceLevelLoad*6 + 15);
		// Rescales green into the range 0.5 to 1.0.
		green = green * (0.25f/3) + 0.75f;
		double flicker = Mathf.Cos(Time.timeSinceLevelLoad)*0.1f+0.9f;
		interiorLight.color = new Color((float)green, (float)(green*flicker), (float)(green*0.5), 1);
		interiorLight.intensity = (float)(3.5f + red * 0.5f);
		// The factor is 1 at 0 or 180 degrees and 0 at 90. At 45 degrees it is 0.5, and cubing
		// gives 0.125.
		double showAmount = Mathf.Abs(currentAngle-90) / 90f;
		interiorLight.intensity = (float)(interiorLight.intensity * showAmount*showAmount*showAmount);
		
	}
	public void  OnGUI (){
		// Skips drawing once the blocker is almost fully faded out.
		if(blockAmount <= 0.01f) return;
		Color guiColor = GUI.color;
		guiColor.a = (float)blockAmount;
		GUI.color = guiColor;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), cameraBlockerMaterial);
	}
}
