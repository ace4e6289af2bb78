/*
 * Sets the camera's local z from cameraZoom (0 gives -100, 1 gives -300, 0.5 gives -200) and its
 * roll from cameraRotation, where 1 is a full turn.
 */
using UnityEngine;

public class GordoCameraController : MonoBehaviour {
	private int nearZoom = -100;
	private int farZoom = -300;
	
	public void Update () {
		transform.localPosition = new Vector3 (
			0,
			0,
			farZoom*GordoPreferences.cameraZoom+nearZoom*(1-GordoPreferences.cameraZoom)
		);
		transform.localEulerAngles = new Vector3 (
			0,
			0,
			360*GordoPreferences.cameraRotation
		);
	}
}
