/*
 * Tilts transformToPivot toward the held arrow keys, easing rather than snapping.
 */
using UnityEngine;

[System.Serializable]
public class FrostyArrowsToLook : MonoBehaviour
{
	public Transform transformToPivot;
	
	private float xRot;
	
	private float yRot;
	
	private float speed = 3.0f;
	
	public int horizontalAngleRange = 20;
	
	public int verticalAngleRange = 10;
	
	public void Update()
	{
		var dir = ((Input.GetKey(KeyCode.LeftArrow) ? 1 : 0) - (Input.GetKey(KeyCode.RightArrow) ? 1 : 0));
		var vert = ((Input.GetKey(KeyCode.UpArrow) ? 1 : 0) - (Input.GetKey(KeyCode.DownArrow) ? 1 : 0));
		
		// Each axis drifts toward -1, 0 or 1; at speed 3, a swing from rest takes a third of a
		// second.
		xRot = Mathf.MoveTowards(xRot, dir, Time.deltaTime * speed);
		yRot = Mathf.MoveTowards(yRot, vert, Time.deltaTime * speed);
		
		// The sine eases the swing's end: at xRot 0.5, yaw is about 0.707 * 20, roughly 14
		// degrees.
		var xR = Mathf.Sin(xRot * Mathf.PI / 2);
		
		var yR = Mathf.Sin(yRot * Mathf.PI / 2);
		
		var arrowXRot = xR * horizontalAngleRange;
		
		var arrowYRot = yR * verticalAngleRange;
		
		transformToPivot.localEulerAngles = new Vector3(arrowYRot, arrowXRot, 0.0f);
	}
}
