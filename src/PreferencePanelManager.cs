/*
 * Runs the preferences menu. OnGUI draws either the main window of panel buttons or, once one is
 * chosen, that panel through preferenceContext. Update notices when the active panel is dismissed,
 * saves its values, writes PlayerPrefs to disk and clears preferenceContext so the main window
 * returns.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class PreferencePanelManager : MonoBehaviour
{
	private GUISkin skin;
	
	public int windowWidth;
	
	public int windowHeight;
	
	private Rect guiRect;
	
	public List<PreferencePanel> preferencePanels;
	
	public PreferencePanel preferenceContext;
	
	public bool preferencePanelShowing;
	
	public PreferencePanelManager()
	{
		windowWidth = 610;
		windowHeight = 380;
	}
	
	public void Start()
	{
		skin = (GUISkin) Resources.Load("NecromancerGUI");
		// The menu shows from the start; Done in DoMainWindow hides it and the cursor.
		preferencePanelShowing = true;
		
		guiRect = new Rect((Screen.width - windowWidth) * 0.5f, (Screen.height - windowHeight) * 0.5f, windowWidth, windowHeight);
	}
	
	public void Update()
	{
		if (preferenceContext != null && preferenceContext.DidDismiss())
		{
			// The panel's Save must run before PlayerPrefs.Save, or its new values would not be
			// written out this time.
			preferenceContext.Save();
			
			PlayerPrefs.Save();
			
			preferenceContext = null;
		}
	}
	
	public void OnGUI()
	{
		// The skin is set before the early return, so it applies every frame whether or not the
		// menu shows.
		GUI.skin = skin;
		
		if (!preferencePanelShowing) return;
		
		if (preferenceContext != null)
		{
			preferenceContext.DoGUI();
		}
		else
		{
			GUILayout.Window(20, guiRect, DoMainWindow, string.Empty);
		}
	}
	
	public void DoMainWindow(int windowID)
	{
		GUILayout.Space(8.0f);
		
		GUILayout.BeginVertical();
		
		GUILayout.Label("Preferences");
		
		GUILayout.Label(string.Empty, "Divider");
		GUILayout.Label("This puppet may be customized in many ways.  Select the way in wish you which to customize:", "PlainText");
		GUILayout.Label(string.Empty, "Divider");
			
		bool wrapped = false;
		
		// Buttons go in rows of three, and wrapped tracks an open row. With four panels, the last
		// row holds one button and is closed after the loop.
		for (var i = 0; i < preferencePanels.Count; i++)
		{
			if (i % 3 == 0)
			{
				GUILayout.BeginHorizontal();
				
				wrapped = true;
			}
			
			if (GUILayout.Button(" - " + preferencePanels[i].preferencePanelName + " - ", "ShortButton"))
			{
				preferenceContext = preferencePanels[i];
				
				preferenceContext.Show();
			}
			
			if (i % 3 == 2)
			{
				GUILayout.EndHorizontal();
				
				wrapped = false;
			}
		}
		
		if (wrapped) GUILayout.EndHorizontal();
		
		GUILayout.Label(string.Empty, "Divider");
		
		GUILayout.BeginHorizontal();
		
		GUILayout.FlexibleSpace();
		
		// With no selection the toolbar returns -1, so neither branch runs until Quit or Done is
		// clicked.
		int done = GUILayout.Toolbar(-1, new string[] { "Quit", "Done" });
					
		if (done == 0) Application.Quit();
		
		if (done == 1)
		{
			Cursor.visible = false;
			
			preferencePanelShowing = false;
		}
		
		GUILayout.EndHorizontal();
		
		GUILayout.EndVertical();
	}
}
