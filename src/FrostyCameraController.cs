using UnityEngine;

// this component should also be attached to a camera as it modifies its properties

[System.Serializable]
public class FrostyCameraController : MonoBehaviour
{
	public int nearZoom = -100;
	
	public int farZoom = -300;
	
	public void Update()
	{
		// Same blend as the zoom slider but negative, for example zoom 0.5 gives -200.
		transform.localPosition = new Vector3(0, 0, farZoom * FrostyPreferences.cameraZoom + nearZoom * (1 - FrostyPreferences.cameraZoom));
		transform.localEulerAngles = new Vector3(0, 0, 360 * FrostyPreferences.cameraRotation);
	}
}
