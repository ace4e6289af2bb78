/*
 * Sets the camera each frame from shared preferences: cameraZoom blends local z from 80 to 300
 * (0.5 gives 190), and cameraRotation 1 rolls a full turn.
 */
using UnityEngine;

[System.Serializable]
public class YorickCameraController : MonoBehaviour
{
    private int nearZoom = 80;
    private int farZoom = 300;

    public void Update()
    {
        transform.localPosition = new Vector3(0, 20, farZoom * YorickPreferences.cameraZoom +
                                                     nearZoom * (1 - YorickPreferences.cameraZoom));
        transform.localEulerAngles = new Vector3(0, 180, 360 * YorickPreferences.cameraRotation);
    }
}
