/*
 * Draws the welcome and help window with its decorations and tracks whether it is open. Update
 * hides it on Space or Return and shows it again on ? or /. OnGUI draws the window only while
 * open, and the Okay button closes it too. DoHelpWindow lays out the text with GUILayout, then
 * draws the spike border, top ornament and seal at fixed offsets from the window size. Those
 * offsets are read from helpWindowRect, which OnGUI updates as the window is dragged.
 */
using UnityEngine;

public class FrostyWelcomeSplash : MonoBehaviour {
	/// <summary>
	/// Starts true, so the window is open when the scene begins.
	/// </summary>
	bool welcomeShown=true;
	
	/// <summary>
	/// The offset fields hold the last computed positions and are recalculated on every draw call.
	/// </summary>
	private float leafOffset;
	private float frameOffset;
	private float skullOffset;
	
	private float RibbonOffsetX;
	private float FrameOffsetX;
	private float SkullOffsetX;
	private float RibbonOffsetY;
	private float FrameOffsetY;
	private float SkullOffsetY;
	
	private float WSwaxOffsetX;
	private float WSwaxOffsetY;
	private float WSribbonOffsetX;
	private float WSribbonOffsetY;
		
	private int spikeCount;
	
	// Really! Don't bring you my UI skin
	public GUISkin mySkin;
	/// <summary>
	/// Pane size in pixels; Awake uses it to centre the window.
	/// </summary>
	int helpPaneWidth = 500;
	int helpPaneHeight = 460;
	Rect helpWindowRect;
	
	Vector2 scrollPosition;
	float HorizSliderValue = 0.5f;
	float VertSliderValue = 0.5f;
	bool ToggleBTN = false;
	
	/// <summary>
	/// Centres the window once, using the screen size at Awake. Later drags move it through
	/// helpWindowRect.
	/// </summary>
	public void Awake() {
		helpWindowRect = new Rect (Screen.width/2 - helpPaneWidth/2, Screen.height/2 - helpPaneHeight/2 , helpPaneWidth, helpPaneHeight);
	}
	
	public void AddSpikes(float winX){
		// Leaves 152 pixels for the end caps and fills the rest with 22-pixel pieces. For a width
		// of 500, (500 - 152) / 22 = 15.8, which truncates to 15 middle pieces.
		spikeCount =  (int)(Mathf.Floor(winX - 152)/22);
		
		GUILayout.BeginHorizontal ();
		GUILayout.Label ("", "SpikeLeft");
		for (int i = 0; i < spikeCount; i++) {
			GUILayout.Label ("", "SpikeMid");
		}
		GUILayout.Label ("", "SpikeRight");
		GUILayout.EndHorizontal (); 
		
	}	
	
	/// <summary>
	/// Draws the gold leaf, icon frame and skull at centred offsets. For width 500: leaf 186, frame
	/// 223, skull 230.
	/// </summary>
	public void FancyTop(float topX){
		
		leafOffset = topX/2 - 64;
		frameOffset = topX/2 - 27;
		skullOffset = topX/2 - 20;
		
		GUI.Label(new Rect (leafOffset,18,0,0), "", "GoldLeaf");
		GUI.Label(new Rect (frameOffset,3,0,0), "", "IconFrame");
		GUI.Label(new Rect (skullOffset,12,0,0), "", "Skull");
	
	}
		
	/// <summary>
	/// Positions are measured back from the given width and height, so with 500 by 460 the seal
	/// sits at (380, 345) and the ribbon at (386, 377). The ribbon is drawn first so the seal
	/// covers it.
	/// </summary>
	public void WaxSeal(float x, float y){
		
		WSwaxOffsetX = x - 120;
		WSwaxOffsetY = y - 115;
		WSribbonOffsetX = x - 114;
		WSribbonOffsetY = y - 83;
		
		GUI.Label(new Rect (WSribbonOffsetX,WSribbonOffsetY,0,0), "", "RibbonBlue");
		GUI.Label(new Rect (WSwaxOffsetX,WSwaxOffsetY,0,0), "", "WaxSeal");
		
	
	}
	
	/// <summary>
	/// Draws a ribbon, frame and skull around (x, y). Later labels draw over earlier ones, so the
	/// skull ends up on top.
	/// </summary>
	public void DeathBadge(float x, float y){
		
		RibbonOffsetX = x;
		FrameOffsetX = x + 3;
		SkullOffsetX = x + 10;
	
		
		RibbonOffsetY = y + 22;
		FrameOffsetY = y;
		SkullOffsetY = y + 9;

		
		GUI.Label(new Rect (RibbonOffsetX,RibbonOffsetY,0,0), "", "RibbonRed");
		GUI.Label(new Rect (FrameOffsetX,FrameOffsetY,0,0), "", "IconFrame");
		GUI.Label(new Rect (SkullOffsetX,SkullOffsetY,0,0), "", "Skull");
	}
	
			
  // Make the contents of the window
    public void DoHelpWindow(int windowID) {
                     
    	// HERE GO ALL THE CONTROLS YOU WANT IN THE FIRST WINDOW
        
        AddSpikes (helpWindowRect.width);	
        // FancyTop uses absolute GUI positions, so it draws over the top of the layout rather than
        // taking up space in it.
        FancyTop (helpWindowRect.width);
        
        GUILayout.Space (8);
        GUILayout.BeginVertical ();
        GUILayout.Label ("Frosty");
        GUILayout.Label ("","Divider");
        GUILayout.Label ("Welcome to Frosty.  This is a digital puppet which you can control with the keyboard in order to provide some great holiday fun and entertainment for any celebration.  Here are the control keys:","LightText");
        GUILayout.Label ("","Divider");

         
 	GUILayout.BeginHorizontal();
 	 	GUILayout.Space(20);
 		// << left
        GUILayout.BeginVertical();
        	GUILayout.BeginHorizontal();
        		GUILayout.Label ("Escape","LegendaryText");
        		GUILayout.Label (" opens preferences.","PlainText");
        	GUILayout.EndHorizontal();
        	GUILayout.BeginHorizontal();
        		GUILayout.Label ("Shift","LegendaryText");
        		GUILayout.Label (" opens Frosty's mouth.","PlainText");
        	GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        // << left
        
        GUILayout.Space(20);
        	
        	// >> right
        GUILayout.BeginVertical();
        	GUILayout.BeginHorizontal();
        		GUILayout.Label ("Arrows","LegendaryText");
        		GUILayout.Label (" turn Frosty's head.","PlainText");
        	GUILayout.EndHorizontal();
        	GUILayout.BeginHorizontal();
        		GUILayout.Label ("?","LegendaryText");
        		GUILayout.Label ("   Show this help screen","PlainText");
        	GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        // >> right
        
        // end the horizontal group
	GUILayout.EndHorizontal();

        
        
        GUILayout.Label ("","Divider");
        GUILayout.Label ("TIP: Practice before your event to get the controls down.","LightText");
        GUILayout.Label ("","Divider");
        
        // Closing the window also hides the cursor that OnGUI showed.
        if (GUILayout.Button("-     Okay     -", "ShortButton")) {
            welcomeShown = false;
            Cursor.visible = false;
        }
        
        GUILayout.EndVertical();
		// Drawn after the layout closes, so the seal overlaps the window's bottom-right corner.
		WaxSeal(helpWindowRect.width,helpWindowRect.height);
		        
         // Called last so the buttons take clicks first; the oversized rectangle makes every
         // remaining part of the window a drag handle.
         GUI.DragWindow(new Rect (0,0,10000,10000));
     }
		
	public void Update () {

		// Keyboard shortcuts that close and reopen the window without the mouse.
		if (Input.GetKeyDown ("space") || Input.GetKeyDown ("return")) 
			welcomeShown = false;
				
		if (Input.GetKeyDown (KeyCode.Question) || Input.GetKeyDown (KeyCode.Slash)) 
			welcomeShown = true;
		
	}
	
	public void OnGUI () {
		if (!welcomeShown) return;
		
		Cursor.visible = true;
		GUI.skin = mySkin;
    	// Register the window.
     	helpWindowRect = GUI.Window (0, helpWindowRect, DoHelpWindow, ""); 
        
        GUI.BeginGroup(new Rect(0,0,100,100));
        GUI.EndGroup();
	}
	
}
