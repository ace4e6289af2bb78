/*
 * Base for each settings panel the manager opens. Start sizes the window, centered horizontally at
 * the bottom of the screen, then calls Load so saved values apply from the first frame. Show
 * clears didDismiss and the OK button in DoWindow sets it. The manager polls DidDismiss to call
 * Save and close the panel.
 */
using UnityEngine;

[System.Serializable]
public class PreferencePanel : MonoBehaviour
{
	public int windowWidth = 480;
	
	public int windowHeight = 260;
	
	private Rect guiRect;
	
	private int preferenceContext;
	
	private int maskStyle;
	
	public string preferencePanelName = "Preference";
	
	protected bool didDismiss;
	
	public virtual void Start()
	{
		// With the default 480 by 260 window on a 1920 by 1080 screen, the window sits at (720,
		// 820).
		guiRect = new Rect((Screen.width - windowWidth) * 0.5f, Screen.height - windowHeight, windowWidth, windowHeight);
		
		Load();
	}
	
	public virtual void Show()
	{
		didDismiss = false;
	}
	
	public virtual bool DidDismiss()
	{
		return didDismiss;
	}

	public virtual void DoGUI()
	{
		// Window id 20 matches the manager's main window; the manager draws just one of the two in
		// a frame.
		GUILayout.Window(20, guiRect, windowID => DoWindow(), string.Empty);
	}
	
	public virtual void Save()
	{
	}
	
	public virtual void Load()
	{
	}
	
	public virtual void DoWindow()
	{
		GUILayout.Space(44.0f);
		
		GUILayout.BeginVertical();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Label("Choose a style for Mirror Mirror:", "BoldText");
		
		GUILayout.FlexibleSpace();
		
		if (GUILayout.Button(" - OK - ", "ShortButton")) didDismiss = true;
		
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Space(20.0f);

		GUILayout.BeginVertical();
		
		// Each toggle is checked only for its own maskStyle, so the grid works as one radio group
		// over the values 0 to 7.
		if (GUILayout.Toggle(maskStyle == 0, "Classic Color")) maskStyle = 0;
		if (GUILayout.Toggle(maskStyle == 4, "Bronze")) maskStyle = 4;
		
		GUILayout.EndVertical();
		
		GUILayout.BeginVertical();
		
		if (GUILayout.Toggle(maskStyle == 1, "White Plastic")) maskStyle = 1;
		if (GUILayout.Toggle(maskStyle == 5, "Silver")) maskStyle = 5;

		GUILayout.EndVertical();
		
		GUILayout.BeginVertical();
		
		if (GUILayout.Toggle(maskStyle == 3, "Matte Gray")) maskStyle = 3;
		if (GUILayout.Toggle(maskStyle == 6, "Gold")) maskStyle = 6;

		GUILayout.EndVertical();
		
		GUILayout.BeginVertical();
		
		if (GUILayout.Toggle(maskStyle == 2, "LeatherFace")) maskStyle = 2;
		if (GUILayout.Toggle(maskStyle == 7, "Chrome")) maskStyle = 7;

		GUILayout.EndVertical();
		
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		
		GUILayout.Space(20.0f);

		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	}
}
