using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class MMBlinkingController : MonoBehaviour
{
	public Transform leftEye;

	public Transform rightEye;

	private float timeToNextBlink;

	private float baseY;

	private float rightBaseY;

	private int offsetY;

	private float blinkLength;

	private int angleMin;

	private float angleMax;

	public MMBlinkingController()
	{
		timeToNextBlink = 4f;
		offsetY = -5;
		blinkLength = 0.5f;
		angleMax = -2.25f;
	}

	/// <summary>
	/// Each eye blinks from, and back to, its own rest height.
	/// </summary>
	public virtual void Awake()
	{
		baseY = leftEye.localPosition.y;
		rightBaseY = rightEye.localPosition.y;
	}

	public virtual void Update()
	{
		timeToNextBlink -= Time.deltaTime;
		// Nothing moves until the countdown runs out. The overshoot past zero then measures
		// progress through the 0.5 s blink.
		if (!(timeToNextBlink <= 0)) return;
		float eyeProgress = -timeToNextBlink / blinkLength;
		if (!(eyeProgress <= 1f))
		{
			// The next blink comes after a random 3 to 6 s. Progress 1 puts the eyes back at
			// their rest heights.
			timeToNextBlink = Random.value * 3 + 3f;
			drawBlinkProgress(1f);
		}
		else drawBlinkProgress(eyeProgress);
	}

	public virtual void drawBlinkProgress(float amt)
	{
		// sin(πt) is 0 at the ends and 1 halfway through, so the eyes drop 5 units at the midpoint
		// of the blink.
		float sineWave = Mathf.Sin(amt * Mathf.PI);
		float ypos = baseY + offsetY * sineWave;
		Vector3 leftPosition = leftEye.localPosition;
		leftPosition.y = ypos;
		leftEye.localPosition = leftPosition;
		ypos = rightBaseY + offsetY * sineWave;
		Vector3 rightPosition = rightEye.localPosition;
		rightPosition.y = ypos;
		rightEye.localPosition = rightPosition;
	}
}
