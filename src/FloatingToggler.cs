/*
 * While isFloating is set, bobs and rocks its object; otherwise holds it at the world origin with
 * no rotation. The panel's toggle edits the flag, and PlayerPrefs keeps it as 1 or 0 under
 * floatingIdentifier.
 */
using UnityEngine;

[System.Serializable]
public class FloatingToggler : PreferencePanel
{
	public string floatingIdentifier;
	
	public bool isFloating = true;
	
	public FloatingToggler()
	{
		floatingIdentifier = "floating";
		isFloating = true;
	}
	
	public void Update()
	{
		var t = transform;
		
		if (isFloating)
		{
			// As Time.time advances, the object rises and falls 10 units either side of zero and
			// rolls up to 7 degrees.
			t.position = new Vector3(0.0f, Mathf.Sin(Time.time) * 10.0f, 0.0f);
			t.eulerAngles = new Vector3(0.0f, 0.0f, Mathf.Cos(Time.time) * 7.0f);
		}
		else
		{
			t.position = new Vector3(0.0f, 0.0f, 0.0f);
			t.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
		}
	}
	
	public override void DoWindow()
	{
		GUILayout.Space(44.0f);
		
		GUILayout.BeginVertical();
		
		GUILayout.Label("Should the puppet float?", "BoldText");
		
		GUILayout.FlexibleSpace();
		
		GUILayout.BeginHorizontal();

		GUILayout.Space(20.0f);
		
		isFloating = GUILayout.Toggle(isFloating, "Enable floating effect");
		
		if (GUILayout.Button(" - OK - ", "ShortButton")) didDismiss = true;
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	}
	
	public override void Save()
	{
		PlayerPrefs.SetInt(floatingIdentifier, isFloating ? 1 : 0);
	}
	
	public override void Load()
	{
		// A missing key reads as 0, so floating starts off.
		isFloating = PlayerPrefs.GetInt(floatingIdentifier) == 1;
	}
}
