/*
 * Each frame, moves the camera along z by the zoom preference, from 80 at zoom 0 to 300 at zoom 1
 * (0.5 gives 190). It also rolls the camera a full turn per unit of rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class MMCameraController : MonoBehaviour
{
	private int nearZoom;

	private int farZoom;

	public MMCameraController()
	{
		nearZoom = 80;
		farZoom = 300;
	}

	public virtual void Update()
	{
		transform.localPosition = new Vector3(0, 0, farZoom * MMPreferences.cameraZoom + nearZoom * (1f - MMPreferences.cameraZoom));
		transform.localEulerAngles = new Vector3(0, 180, 360 * MMPreferences.cameraRotation);
	}
}
