/*
 * Blinks both eyes by sliding them offsetY units down and back again. The first blink comes after
 * 4 seconds and later ones every 3 to 6 seconds.
 */
using UnityEngine;

[System.Serializable]
public class FrostyBlinkingController : MonoBehaviour
{
	public Transform leftEye;
	
	public Transform rightEye;
	
	private float timeToNextBlink = 4.0f;
	
	private float baseY;
	
	private float rightBaseY;
	
	private int offsetY = -5;
	
	private float blinkLength = 0.5f;
	
	private int angleMin;
	
	private float angleMax = -2.25f;
	
	public void Awake()
	{
		// Each eye blinks from, and back to, its own rest height.
		baseY = leftEye.localPosition.y;
		rightBaseY = rightEye.localPosition.y;
	}
	
	public void Update()
	{
		timeToNextBlink -= Time.deltaTime;
		
		if (timeToNextBlink <= 0)
		{
			// Past zero, the countdown's overshoot measures time into the blink: at -0.25 with
			// blinkLength 0.5, f is 0.5, the sine's peak, so each eye sits 5 units below rest.
			var f = -timeToNextBlink / blinkLength;
			
			if (f > 1)
			{
				timeToNextBlink = Random.value * 3 + 3; // 3 to 6 seconds
				// Progress 1 gives sin(pi), near 0, so the eyes end back at rest before the next
				// countdown starts.
				drawBlinkProgress(1.0f);
			}
			else
			{
				drawBlinkProgress(f);
			}
		}
	}
	
	public virtual void drawBlinkProgress(float amt)
	{
		var blinkAmt = Mathf.Sin(amt * Mathf.PI);
		
		var leftY = baseY + offsetY * blinkAmt;
		
		var l = leftEye.localPosition;
		
		l.y = leftY;
		
		leftEye.localPosition = l;
		
		var rightY = rightBaseY + offsetY * blinkAmt;
		
		var r = rightEye.localPosition;
		
		r.y = rightY;
		
		rightEye.localPosition = r;
	}
}
