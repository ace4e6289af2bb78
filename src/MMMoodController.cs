using System;
using UnityEngine;

[Serializable]
public class MMMoodController : MonoBehaviour {
	
	public Texture2D cameraBlockerMaterial;

	// MOODS
	private int MOOD_ASLEEP;
	private int MOOD_SMILING = 1;
	private int MOOD_DOCILE = 2;
	private int MOOD_FURIOUS = 3;

	private int targetMood = 2;
	
	public GameObject brow;
	public GameObject leftMouth;
	public GameObject rightMouth;

	// Target mood axis (ie, smiling -1 to furious 1)
	public float targetAxis;

	// Actual mood axis - morphs smoothly torwards targetAxis
	public float moodAxis;
	
	// Neutral y positions for various mask parts
	public int browBaseY = 18;
	public float browRange = 4.0f; // special range for brow
	
	public int lipBaseY = -25;
	public int lipRange = 4;

	// Camera blocker stuff
	private double blockAmount;
	
	public virtual void Update () {
		//Asleep
		if ( Input.GetKeyDown( KeyCode.Backslash ) ) {
			// MOOD_ASLEEP is 0 by default; sleep also sets the axis neutral so the face relaxes
			// while the screen fades.
			targetMood = MOOD_ASLEEP;
			targetAxis = 0;
		}
		
		//Smile
		if ( Input.GetKeyDown( "s" ) ) {
			targetMood = MOOD_SMILING;
			targetAxis = -1.0f;
		}
		//Docile
		if ( Input.GetKeyDown( "d" ) ) {
			targetMood = MOOD_DOCILE;
			targetAxis = 0;
		}
		//Angry
		if ( Input.GetKeyDown( "f" ) ) {
			targetMood = MOOD_FURIOUS;
			targetAxis = 1.0f;
		}
		
		// Exponential smoothing toward targetAxis; at 60 fps the weight is about 0.17 per frame,
		// and clamping keeps slow frames from overshooting.
		float currentWeight = Mathf.Clamp( Time.deltaTime*10, 0, 1 ); // New weight
		float oldWeight = 1 - currentWeight; // How much to take from old values
		moodAxis = targetAxis*currentWeight + moodAxis*oldWeight;
		
		// Asleep camera blocker
		if ( targetMood == MOOD_ASLEEP ) blockAmount = Mathf.Min( (float)(blockAmount + Time.deltaTime), 1 ); else blockAmount = Mathf.Max( (float)(blockAmount - Time.deltaTime), 0 );
		
		//Brows
		float browY = browBaseY + browRange*-moodAxis;
		// Axis -1 (smiling) raises the brow by browRange, e.g. 18 to 22; furious drops it to 14.
		Vector3 browPosition = brow.transform.localPosition;
		browPosition.y = browY;
		brow.transform.localPosition = browPosition;
		
		//Left Mouth
		float leftMouthY = lipBaseY + lipRange*-moodAxis;
		Vector3 leftMouthPosition = leftMouth.transform.localPosition;
		leftMouthPosition.y = leftMouthY;
		leftMouth.transform.localPosition = leftMouthPosition;
		
		//Right Mouth
		float rightMouthY = lipBaseY + lipRange*-moodAxis;
		Vector3 rightMouthPosition = rightMouth.transform.localPosition;
		rightMouthPosition.y = rightMouthY;
		rightMouth.transform.localPosition = rightMouthPosition;
	}
	
	public virtual void OnGUI () {
		// Below 0.01 nothing is drawn, so a finished fade costs no GUI draw.
		if ( blockAmount > 0.01f ) {
			Color guiColor = GUI.color;
			// GUI.color alpha tints the full-screen texture to the fade amount.
			guiColor.a = (float) blockAmount;
			GUI.color = guiColor;
			GUI.DrawTexture( new Rect( 0, 0, Screen.width, Screen.height ), cameraBlockerMaterial );
		}
	}
}
