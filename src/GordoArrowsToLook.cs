/*
 * Arrow keys turn transformToPivot smoothly, by up to 20 degrees on each axis.
 */
using UnityEngine;

public class GordoArrowsToLook : MonoBehaviour {

	public Transform transformToPivot;
	
	// Values for smooth rotate
	float xRot;
	float yRot;
	float speed = 3f; 
	int angleRange = 20;
	
	
	public void Update () {
		var xInput = (Input.GetKey(KeyCode.LeftArrow) ? 1 : 0) - (Input.GetKey(KeyCode.RightArrow)	? 1 : 0);
		var yInput = (Input.GetKey(KeyCode.UpArrow) ? 1 : 0) - (Input.GetKey(KeyCode.DownArrow) ? 1 : 0);
		
		// Each value moves toward -1, 0 or 1 at three units per second, so a full swing from
		// centre takes a third of a second.
		xRot = Mathf.MoveTowards( xRot, xInput, Time.deltaTime * speed ); 
		yRot = Mathf.MoveTowards( yRot, yInput, Time.deltaTime * speed ); 
		
		// The sine eases the motion out near the limits; left or up arrows give positive angles.
		var xRotSin = Mathf.Sin( xRot *Mathf.PI*0.5f); 
		var yRotSin = Mathf.Sin( yRot *Mathf.PI*0.5f); 
		
		var shakeRotY = xRotSin * angleRange; // X in, Y out
		var shakeRotX = yRotSin * angleRange; // Y in, X out
				
		transformToPivot.localEulerAngles = new Vector3 (shakeRotX,shakeRotY, 0);
	}
}
