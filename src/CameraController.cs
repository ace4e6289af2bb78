/*
 * Places and turns the camera it is attached to, using two slider values from 0 to 1. The values
 * are edited in this panel and stored through PlayerPrefs. Update reads cameraZoom and
 * cameraRotation every frame, so slider changes show while the panel is still open.
 */
using UnityEngine;

// this component should also be attached to a camera as it modifies its properties

[System.Serializable]
public class CameraController : PreferencePanel
{
	public string cameraZoomIdentifier;
	
	public string cameraRotationIdentifier;
	
	public float cameraZoom = 0.5f;
	
	public float cameraRotation = 0;
	
	private int nearZoom = 80;
	
	private int farZoom = 300;
	
	public CameraController()
	{
		cameraZoomIdentifier = "cameraZoom";
		cameraRotationIdentifier = "cameraRotation";
		cameraZoom = 0.5f;
		nearZoom = 80;
		farZoom = 300;
	}
	
	public void Update()
	{
		// Zoom blends linearly along local z, from nearZoom at 0 to farZoom at 1; at 0.5, 300 *
		// 0.5 + 80 * 0.5 gives 190.
		transform.localPosition = new Vector3(0, 0, farZoom * cameraZoom + nearZoom * (1 - cameraZoom));
		// The fixed 180 on y turns the camera round; rotation maps to one full turn about z, so
		// 0.25 gives 90 degrees.
		transform.localEulerAngles = new Vector3(0, 180, 360 * cameraRotation);
	}
	
	public override void DoWindow()
	{
		GUILayout.Space(44.0f);
		
		GUILayout.BeginVertical();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Label("Change how the puppet is displayed:", "BoldText");
		
		GUILayout.FlexibleSpace();
		
		if (GUILayout.Button(" - OK - ", "ShortButton")) didDismiss = true;
		
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Space(20.0f);
		
		GUILayout.Label("Camera Distance: ", "BoldText");

		GUILayout.Space(20.0f);
		
		cameraZoom = GUILayout.HorizontalSlider(cameraZoom, 0.0f, 1.0f);
		
		GUILayout.Space(40.0f);
		
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Space(20.0f);
		
		GUILayout.Label("Camera Rotation: ", "BoldText");
		
		GUILayout.Space(20.0f);
		
		cameraRotation = GUILayout.HorizontalSlider(cameraRotation, 0.0f, 1.0f);
		
		GUILayout.Space(40.0f);
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	}
	
	public override void Save()
	{
		PlayerPrefs.SetFloat("MMcameraZoom", cameraZoom);
		PlayerPrefs.SetFloat("MMcameraRotation", cameraRotation);
	}
	
	public override void Load()
	{
		// Missing keys read as 0, which puts the camera at nearZoom with no roll.
		cameraZoom = PlayerPrefs.GetFloat("MMcameraZoom");
		cameraRotation = PlayerPrefs.GetFloat("MMcameraRotation");
	}
}
