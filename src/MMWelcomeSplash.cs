/*
 * A draggable help window lists the control keys. It is open at start, reopened by ? or /, and
 * closed by its Okay button or by Space or Return. OnGUI draws it through GUI.Window while
 * welcomeShown is set, and DoHelpWindow lays out the text. AddSpikes, FancyTop and WaxSeal place
 * decorative skin styles at offsets derived from the current window size. The cursor is shown
 * while the window is up, and only the Okay button hides it again.
 */
using UnityEngine;

[System.Serializable]
public class MMWelcomeSplash : MonoBehaviour
{
	/// <summary>
	/// Starts true so the window appears on the first frame.
	/// </summary>
	bool welcomeShown = true;
	float leafOffset;
	float frameOffset;
	float skullOffset;
	float RibbonOffsetX;
	float FrameOffsetX;
	float SkullOffsetX;
	float RibbonOffsetY;
	float FrameOffsetY;
	float SkullOffsetY;
	float WSwaxOffsetX;
	float WSwaxOffsetY;
	float WSribbonOffsetX;
	float WSribbonOffsetY;
	int spikeCount;
	public GUISkin mySkin;
	int helpPaneWidth = 500;
	int helpPaneHeight = 420;
	/// <summary>
	/// Centred for a 500 by 420 window at the screen size at Awake. GUI.Window then writes any
	/// dragged position back here.
	/// </summary>
	Rect helpWindowRect;
	Vector2 scrollPosition;
	float HorizSliderValue = 0.5f;
	float VertSliderValue = 0.5f;
	bool ToggleBTN;

	public virtual void Awake()
	{
		// Integer division centres it; on a 1920 by 1080 screen the window starts at (710, 330).
		helpWindowRect = new Rect((Screen.width - helpPaneWidth) / 2, (Screen.height - helpPaneHeight) / 2, helpPaneWidth, helpPaneHeight);
	}

	public virtual void AddSpikes(float winX)
	{
		// For the 500 wide window, Floor(348) / 22 is about 15.8, truncated to 15 middle pieces
		// between the two ends; widths of 174 or less give no middle pieces.
		spikeCount = (int)(Mathf.Floor(winX - 152) / 22);
		GUILayout.BeginHorizontal();
		GUILayout.Label("", "SpikeLeft");

		for (int i = 0; i < spikeCount; i++)
			GUILayout.Label("", "SpikeMid");

		GUILayout.Label("", "SpikeRight");
		GUILayout.EndHorizontal();
	}

	public virtual void FancyTop(float topX)
	{
		// For a width of 500 these give 186, 223 and 230, placing leaf, frame and skull around the
		// top centre in window coordinates.
		leafOffset = topX / 2 - 64;
		frameOffset = topX / 2 - 27;
		skullOffset = topX / 2 - 20;
		GUI.Label(new Rect(leafOffset, 18f, 0f, 0f), "", "GoldLeaf");
		GUI.Label(new Rect(frameOffset, 3f, 0f, 0f), "", "IconFrame");
		GUI.Label(new Rect(skullOffset, 12f, 0f, 0f), "", "Skull");
	}

	public virtual void WaxSeal(float x, float y)
	{
		// For a 500 by 420 window the wax lands at (380, 305) and the ribbon at (386, 337); the
		// ribbon is drawn first so the wax is painted over it.
		WSwaxOffsetX = x - 120;
		WSwaxOffsetY = y - 115;
		WSribbonOffsetX = x - 114;
		WSribbonOffsetY = y - 83;
		GUI.Label(new Rect(WSribbonOffsetX, WSribbonOffsetY, 0f, 0f), "", "RibbonBlue");
		GUI.Label(new Rect(WSwaxOffsetX, WSwaxOffsetY, 0f, 0f), "", "WaxSeal");
	}

	public virtual void DeathBadge(float x, float y)
	{
		RibbonOffsetX = x;
		FrameOffsetX = x + 3;
		SkullOffsetX = x + 10;
		RibbonOffsetY = y + 22;
		FrameOffsetY = y;
		SkullOffsetY = y + 9;
		GUI.Label(new Rect(RibbonOffsetX, RibbonOffsetY, 0f, 0f), "", "RibbonRed");
		GUI.Label(new Rect(FrameOffsetX, FrameOffsetY, 0f, 0f), "", "IconFrame");
		GUI.Label(new Rect(SkullOffsetX, SkullOffsetY, 0f, 0f), "", "Skull");
	}

	public virtual void DoHelpWindow(int windowID)
	{
		AddSpikes(helpWindowRect.width);
		FancyTop(helpWindowRect.width);
		GUILayout.Space(8f);
		GUILayout.BeginVertical();
		GUILayout.Label("Mirror Mirror Special Edition");
		GUILayout.Label("", "Divider");
		GUILayout.Label("Welcome to Mirror Mirror Special Edition.  This is a digital puppet which you can control with the keyboard in order to provide spooky fun and entertainment for any haunted attraction.  Here are the control keys:", "LightText");
		GUILayout.Label("", "Divider");
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Escape", "LegendaryText");
		GUILayout.Label(" opens preferences.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Shift", "LegendaryText");
		GUILayout.Label(" opens Mirror Mirror's mouth.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Arrows", "LegendaryText");
		GUILayout.Label(" turn Mirror Mirror's head.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("\\", "LegendaryText");
		GUILayout.Label(" hides Mirror Mirror until a mood change.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUILayout.Space(20f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("S", "LegendaryText");
		GUILayout.Label("   Smiling mood", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("D", "LegendaryText");
		GUILayout.Label("   Docile mood", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("F", "LegendaryText");
		GUILayout.Label("   Furious mood", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("?", "LegendaryText");
		GUILayout.Label("   Show this help screen", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.Label("", "Divider");

		// Only this path hides the cursor; Space and Return close the window but leave it visible.
		if (GUILayout.Button("-     Okay     -", "ShortButton"))
		{
			welcomeShown = false;
			Cursor.visible = false;
		}

		GUILayout.EndVertical();
		WaxSeal(helpWindowRect.width, helpWindowRect.height);
		// Called last so the Okay button takes its clicks first; the oversized rect makes the
		// whole window a drag handle.
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown("space") || Input.GetKeyDown("return"))
		{
			welcomeShown = false;
		}

		// Both key codes are checked so either ? or / reopens the help.
		if (Input.GetKeyDown(KeyCode.Question) || Input.GetKeyDown(KeyCode.Slash))
		{
			welcomeShown = true;
		}
	}

	public virtual void OnGUI()
	{
		if (!(welcomeShown))
			return;

		Cursor.visible = true;
		GUI.skin = mySkin;
		// The returned rect is stored so a drag persists into later frames.
		helpWindowRect = GUI.Window(0, helpWindowRect, DoHelpWindow, System.String.Empty);
		GUI.BeginGroup(new Rect(0f, 0f, 100f, 100f));
		GUI.EndGroup();
	}
}
