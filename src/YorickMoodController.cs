/*
 * Keys backslash, s, d and f set a target mood. Each frame, Update eases both eyebrow transforms
 * toward that mood's tilt, vertical scale and height. It also fades the blocker material's alpha
 * up while asleep and down otherwise. Awake locates the brows by hierarchy path before Update uses
 * them.
 */
using System;
using UnityEngine;

[Serializable]
public class YorickMoodController : MonoBehaviour
{
	public Material cameraBlockerMaterial;

	/// <summary>
	/// Left at its default of 0.
	/// </summary>
	private int MOOD_ASLEEP;
	private int MOOD_SAD = 1;
	private int MOOD_DOCILE = 2;
	private int MOOD_FURIOUS = 3;
	private int targetMood;

	private Transform leftBrow;
	private Transform rightBrow;
	
	private float browRotation = 0f;
	private float browHeight = 1f;
	private float browPos = 1f;

	public YorickMoodController()
	{
		// Docile's targets (rotation 0, height 1, position 1) equal the brow fields' starting
		// values, so the brows begin at rest.
		targetMood = MOOD_DOCILE;
	}

	public void Awake()
	{
		leftBrow = transform.Find("pivot/yorick/Skull/Base Bone/Left Eyebrow");
		rightBrow = transform.Find("pivot/yorick/Skull/Base Bone/Right Eyebrow");
	}

	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Backslash))
			targetMood = MOOD_ASLEEP;
		
		if (Input.GetKeyDown("s"))
			targetMood = MOOD_SAD;
		
		if (Input.GetKeyDown("d"))
			targetMood = MOOD_DOCILE;
		
		if (Input.GetKeyDown("f"))
			targetMood = MOOD_FURIOUS;
		
		// This is an exponential smoothing weight. At 60 fps, deltaTime is about 0.0167, giving
		// progress about 0.033, so each frame covers roughly 3% of the remaining distance. The
		// clamp keeps both weights within 0 to 1 on long frames.
		float progress = Mathf.Clamp(Time.deltaTime * 2, 0, 1);
		float lastProgress = 1f - progress;
		
		if (targetMood == MOOD_ASLEEP)
		{
			// Alpha changes by one unit per second, so a full fade takes about one second.
			var alpha = Mathf.Min(cameraBlockerMaterial.color.a + Time.deltaTime, 1f);
			var oldColor = cameraBlockerMaterial.color;
			oldColor.a = alpha;
			cameraBlockerMaterial.color = oldColor;
		}
		else
		{
			var alpha = Mathf.Max(cameraBlockerMaterial.color.a - Time.deltaTime, 0);
			var oldColor = cameraBlockerMaterial.color;
			oldColor.a = alpha;
			cameraBlockerMaterial.color = oldColor;
		}

		if (targetMood == MOOD_ASLEEP)
		{
			browRotation = browRotation * lastProgress + 0;
			browHeight = browHeight * lastProgress + 0.2f * progress;
			browPos = browPos * lastProgress + 0.0f;
		}
		else if (targetMood == MOOD_SAD)
		{
			browRotation = browRotation * lastProgress + -20 * progress;
			browHeight = browHeight * lastProgress + 1.2f * progress;
			browPos = browPos * lastProgress + 0.8f * progress;
		}
		else if (targetMood == MOOD_DOCILE)
		{
			browRotation = browRotation * lastProgress + 0 * progress;
			browHeight = browHeight * lastProgress + 1.0f * progress;
			browPos = browPos * lastProgress + 1.0f * progress;
		}
		else if (targetMood == MOOD_FURIOUS)
		{
			browRotation = browRotation * lastProgress + 20 * progress;
			browHeight = browHeight * lastProgress + 0.5f * progress;
			browPos = browPos * lastProgress + 0.8f * progress;
		}

		// The signs are opposite so the two brows tilt as mirror images.
		leftBrow.localEulerAngles = new Vector3(0, 0, -browRotation);
		rightBrow.localEulerAngles = new Vector3(0, 0, browRotation);

		leftBrow.localScale = new Vector3(1, browHeight, 1);
		rightBrow.localScale = new Vector3(1, browHeight, 1);
		
		// browPos maps linearly to local y: 0 gives 25 (asleep), 0.8 gives 29 (sad or furious),
		// and 1 gives 30 (docile).
		leftBrow.localPosition = new Vector3(leftBrow.localPosition.x, 25 + 5 * browPos, leftBrow.localPosition.z);
		rightBrow.localPosition = new Vector3(rightBrow.localPosition.x, 25 + 5 * browPos, rightBrow.localPosition.z);
	}
}
