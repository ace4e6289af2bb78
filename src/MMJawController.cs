/*
 * Opens the jaw while Left Shift is held and closes it when released, by setting
 * transformToPivot's local y each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class MMJawController : MonoBehaviour {
	
	public Transform transformToPivot;
	
	private float amountOpen;
	private float speed = 10.0f;
	private int angleMin;
	private float angleMax = -2.5f;

	public virtual void Update () {
		// amountOpen ramps between 0 and 1 at 10 per second, so a full open or close takes 0.1 s.
		if (Input.GetKey (KeyCode.LeftShift))
			amountOpen = Mathf.Min (1, amountOpen+Time.deltaTime*speed); 
		else       
			amountOpen = Mathf.Max (0, amountOpen-Time.deltaTime*speed);
		
		float amountOpenCurve = Mathf.Sin (amountOpen*Mathf.PI/2);
		// Sine easing; when fully open, angle = -2.5 and y = -23.5 - 6.25 = -29.75, and when
		// closed, y = -23.5.
		float angle = amountOpenCurve*angleMax+(1-amountOpenCurve)*angleMin;
    
		//fix the jaw
		float newYPos = -23.5f -angle*angleMax;
		var thePos = transformToPivot.localPosition;
		thePos.y=newYPos;
		transformToPivot.localPosition=thePos;
	}
}
