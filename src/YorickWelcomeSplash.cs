/*
 * It shows a draggable help window listing the control keys whenever welcomeShown is true. Space
 * or Return hides the window, ? or / shows it again, and its Okay button hides both the window and
 * the cursor. DoHelpWindow first lays out the text with GUILayout, then places decorative labels
 * at absolute positions that its helpers compute from the window size. GUI.Window returns the
 * dragged rectangle, and OnGUI stores it back in helpWindowRect so the new position carries over
 * to the next frame.
 */
using System;
using UnityEngine;

[Serializable]
public class YorickWelcomeSplash : MonoBehaviour
{
	private bool welcomeShown = true;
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
	public GUISkin mySkin;
	private int helpPaneWidth = 500;
	private int helpPaneHeight = 420;
	private Rect helpWindowRect;
	
	private Vector2 scrollPosition;
	
	private float HorizSliderValue = 0.5f;
	
	private float VertSliderValue = 0.5f;
	
	private bool ToggleBTN;
	
	/// <summary>
	/// Centres the window once from the screen size. For example, on a 1280x720 screen its corner
	/// lands at (390, 150). Later moves come only from dragging.
	/// </summary>
	public virtual void Awake()
	{
		helpWindowRect = new Rect((Screen.width - helpPaneWidth) / 2, (Screen.height - helpPaneHeight) / 2, helpPaneWidth, helpPaneHeight);
	}
	
	public virtual void AddSpikes(float winX)
	{
		// Floor is applied before the division, and the cast then truncates. For the 500-wide
		// window, 348 / 22 = 15.8, which gives 15 middle spikes between the two end pieces.
		spikeCount = (int)(Mathf.Floor(winX - 152) / 22);
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty, "SpikeLeft");
		for (int i = 0; i < spikeCount; i++) GUILayout.Label(string.Empty, "SpikeMid");
		GUILayout.Label(string.Empty, "SpikeRight");
		GUILayout.EndHorizontal();
	}
	
	public virtual void FancyTop(float topX)
	{
		// Each piece is centred on the window's horizontal middle. For a width of 500, the leaf
		// sits at 186, the frame at 223 and the skull at 230.
		leafOffset = topX / 2 - 64;
		frameOffset = topX / 2 - 27;
		skullOffset = topX / 2 - 20;
		GUI.Label(new Rect(leafOffset, 18f, 0f, 0f), string.Empty, "GoldLeaf");
		GUI.Label(new Rect(frameOffset, 3f, 0f, 0f), string.Empty, "IconFrame");
		GUI.Label(new Rect(skullOffset, 12f, 0f, 0f), string.Empty, "Skull");
	}
	
	public virtual void WaxSeal(float x, float y)
	{
		// Positions are measured back from the window's lower right corner. With 500x420, the seal
		// sits at (380, 305) and the ribbon at (386, 337).
		WSwaxOffsetX = x - 120;
		WSwaxOffsetY = y - 115;
		WSribbonOffsetX = x - 114;
		WSribbonOffsetY = y - 83;
		GUI.Label(new Rect(WSribbonOffsetX, WSribbonOffsetY, 0f, 0f), string.Empty, "RibbonBlue");
		GUI.Label(new Rect(WSwaxOffsetX, WSwaxOffsetY, 0f, 0f), string.Empty, "WaxSeal");
	}
	
	public virtual void DeathBadge(float x, float y)
	{
		// The frame is placed 3 right of the given point, with the skull 10 right and 9 down, and
		// the ribbon 22 below.
		RibbonOffsetX = x;
		FrameOffsetX = x + 3;
		SkullOffsetX = x + 10;
		RibbonOffsetY = y + 22;
		FrameOffsetY = y;
		SkullOffsetY = y + 9;
		GUI.Label(new Rect(RibbonOffsetX, RibbonOffsetY, 0f, 0f), string.Empty, "RibbonRed");
		GUI.Label(new Rect(FrameOffsetX, FrameOffsetY, 0f, 0f), string.Empty, "IconFrame");
		GUI.Label(new Rect(SkullOffsetX, SkullOffsetY, 0f, 0f), string.Empty, "Skull");
	}
	
	public virtual void DoHelpWindow(int windowID)
	{
		// Called before the vertical group opens, so the spike row becomes the first layout row.
		// FancyTop uses absolute labels and does not affect the layout.
		AddSpikes(helpWindowRect.width);
		FancyTop(helpWindowRect.width);
		GUILayout.Space(8);
		GUILayout.BeginVertical();
		GUILayout.Label("Yorick Special Edition");
		GUILayout.Label(string.Empty, "Divider");
		GUILayout.Label("Welcome to Yorick Special Edition.  This is a digital puppet which you can control with the keyboard in order to provide spooky fun and entertainment for any haunted attraction.  Here are the control keys:", "LightText");
		GUILayout.Label(string.Empty, "Divider");
		GUILayout.BeginHorizontal();
		GUILayout.Space(20);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Escape", "LegendaryText");
		GUILayout.Label(" opens preferences.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Shift", "LegendaryText");
		GUILayout.Label(" opens Yorick's mouth.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Arrows", "LegendaryText");
		GUILayout.Label(" turn Yorick's head.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("\\", "LegendaryText");
		GUILayout.Label(" hides Yorick until a mood change.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUILayout.Space(20);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("S", "LegendaryText");
		GUILayout.Label("   Sad mood", "PlainText");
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
		GUILayout.Label(string.Empty, "Divider");
		GUILayout.Space(16);
		if (GUILayout.Button("-     Okay     -", "ShortButton"))
		{
			welcomeShown = false;
			Cursor.visible = false;
		}

		GUILayout.EndVertical();
		// Drawn after the layout so the seal paints over the window contents.
		WaxSeal(helpWindowRect.width, helpWindowRect.height);
		// The oversized rectangle makes the whole window a drag handle. Calling it last lets the
		// buttons above receive their clicks first.
		GUI.DragWindow(new Rect(0f, 0f, 10000f, 10000f));
	}
	
	public virtual void Update()
	{
		// Either key pair only toggles visibility; reopening reuses the last dragged position.
		if (Input.GetKeyDown("space") || Input.GetKeyDown("return")) welcomeShown = false;
		if (Input.GetKeyDown(KeyCode.Question) || Input.GetKeyDown(KeyCode.Slash)) welcomeShown = true;
	}
	
	public virtual void OnGUI()
	{
		if (!welcomeShown) return;
		Cursor.visible = true;
		GUI.skin = mySkin;
		helpWindowRect = GUI.Window(0, helpWindowRect, DoHelpWindow, string.Empty);
		GUI.BeginGroup(new Rect(0, 0, 100, 100));
		GUI.EndGroup();
	}
}
