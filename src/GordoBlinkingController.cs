/*
 * Counts down to each blink, then lowers both eyes and raises them again over half a second. The
 * next blink is scheduled 3 to 6 seconds later.
 */
using UnityEngine;

public class GordoBlinkingController : MonoBehaviour {

	public Transform leftEye;
	public Transform rightEye;
	
	float timeToNextBlink = 4f;
	
	float baseY;
	float rightBaseY;
	int offsetY = -5;
	float blinkLength = 0.5f;
	int angleMin;
	float angleMax = -2.25f;
	
	public void Awake() {  
		baseY = leftEye.localPosition.y;
		rightBaseY = rightEye.localPosition.y;
	}
	
	public void Update() {
		timeToNextBlink -= Time.deltaTime;
		if (timeToNextBlink > 0)
			return;
		// After the timer passes zero, amt grows from 0 to 1 over blinkLength; 0.25 s overdue
		// gives 0.5.
		var amt = -timeToNextBlink/blinkLength;
		if (amt > 1) {
			// Ending with progress 1 gives sin(π) ≈ 0, which puts the eyes back at their base
			// height.
			timeToNextBlink = Random.value*3+3f;
			drawBlinkProgress(1);
		} else {
			drawBlinkProgress(amt);
		}
	
	}
	
	public void drawBlinkProgress(float amt) {
		// Rises from 0 to 1 and back, so the eyes are 5 units lower at the middle of the blink.
		var shaped = Mathf.Sin (amt*Mathf.PI);
		var leftY = baseY + offsetY * shaped;
		var leftPosition = leftEye.localPosition;
		leftPosition.y = leftY;
		leftEye.localPosition = leftPosition;
		
		var rightY = rightBaseY + offsetY * shaped;
		var rightPosition = rightEye.localPosition;
		rightPosition.y = rightY;
		rightEye.localPosition = rightPosition;
	}
}
