/*
 * Turns a pivot with the arrow keys. Each axis eases toward -1, 0 or 1 at speed units per second,
 * and the sine of that value is scaled by angleRange, giving up to 20 degrees each way with a soft
 * finish.
 */
using System;
using UnityEngine;

[Serializable]
public class MMArrowsToLook : MonoBehaviour
{
	public Transform transformToPivot;

	private float xRot;

	private float yRot;

	private float speed;

	private int angleRange;

	public MMArrowsToLook()
	{
		speed = 3f;
		angleRange = 20;
	}

	public virtual void Update()
	{
		int targetXRot = (Input.GetKey(KeyCode.LeftArrow) ? 1 : 0) - (Input.GetKey(KeyCode.RightArrow) ? 1 : 0);
		int targetYRot = (Input.GetKey(KeyCode.UpArrow) ? 1 : 0) - (Input.GetKey(KeyCode.DownArrow) ? 1 : 0);
		// At speed 3, a full swing from 0 to 1 takes a third of a second.
		xRot = Mathf.MoveTowards(xRot, targetXRot, Time.deltaTime * speed);
		yRot = Mathf.MoveTowards(yRot, targetYRot, Time.deltaTime * speed);
		// sin(x·π/2) maps 0.5 to about 0.71, so an axis halfway through its ease gives about 14
		// degrees.
		float sinX = Mathf.Sin(xRot * Mathf.PI / 2);
		float sinY = Mathf.Sin(yRot * Mathf.PI / 2);
		float targetRotX = sinX * angleRange;
		float targetRotY = sinY * angleRange;
		transformToPivot.localEulerAngles = new Vector3(-targetRotY, targetRotX, 0);
	}
}
