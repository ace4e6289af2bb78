/*
 * Shows the welcome and help window that lists the control keys. Awake makes it visible and
 * centres it. Update hides it on space or return and shows it again on question mark or slash, and
 * OnGUI draws it only while it is visible. DoHelpWindow lays out the text and the Okay button,
 * which hides both the window and the cursor. It also calls the decoration helpers, which draw
 * skin styles at offsets from the window's width and height.
 */
using System;
using UnityEngine;
using String = System.String;

[Serializable]
public class GordoWelcomeSplash : MonoBehaviour
{
	private bool welcomeShown;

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

	private int helpPaneWidth;

	private int helpPaneHeight;

	private Rect helpWindowRect;

	private Vector2 scrollPosition;

	private float HorizSliderValue;

	private float VertSliderValue;

	private bool ToggleBTN;

	public virtual void Awake()
	{
		welcomeShown = true;
		helpPaneWidth = 500;
		helpPaneHeight = 460;
		// Centres the help window using the screen size at Awake.
		helpWindowRect = new Rect((Screen.width - helpPaneWidth) / 2, (Screen.height - helpPaneHeight) / 2, helpPaneWidth, helpPaneHeight);
		HorizSliderValue = 0.5f;
		VertSliderValue = 0.5f;
	}

	public virtual void AddSpikes(float winX)
	{
		// Adds one middle spike per 22 pixels of width beyond the 152 left for the end pieces. For
		// the 500-wide window, (500 - 152) / 22 truncates to 15.
		spikeCount = (int) (Mathf.Floor(winX - 152) / 22);
		GUILayout.BeginHorizontal();
		GUILayout.Label(String.Empty, "SpikeLeft");
		for (int i = 0; i < spikeCount; i++) GUILayout.Label(String.Empty, "SpikeMid");
		GUILayout.Label(String.Empty, "SpikeRight");
		GUILayout.EndHorizontal();
	}

	public virtual void FancyTop(float topX)
	{
		// Offsets from the window's midline; for width 500 the leaf sits at x 186, the frame at
		// 223 and the skull at 230.
		leafOffset = topX / 2 - 64;
		frameOffset = topX / 2 - 27;
		skullOffset = topX / 2 - 20;
		GUI.Label(new Rect(leafOffset, 18, 0, 0), String.Empty, "GoldLeaf");
		GUI.Label(new Rect(frameOffset, 3, 0, 0), String.Empty, "IconFrame");
		GUI.Label(new Rect(skullOffset, 12, 0, 0), String.Empty, "Skull");
	}

	public virtual void WaxSeal(float x, float y)
	{
		// Placed relative to the window's bottom-right corner. With a 500 by 460 window the wax is
		// at (380, 345) and the ribbon at (386, 377); the ribbon is drawn first so the wax covers
		// it.
		WSwaxOffsetX = x - 120;
		WSwaxOffsetY = y - 115;
		WSribbonOffsetX = x - 114;
		WSribbonOffsetY = y - 83;
		GUI.Label(new Rect(WSribbonOffsetX, WSribbonOffsetY, 0, 0), String.Empty, "RibbonBlue");
		GUI.Label(new Rect(WSwaxOffsetX, WSwaxOffsetY, 0, 0), String.Empty, "WaxSeal");
	}

	public virtual void DeathBadge(float x, float y)
	{
		// Offsets from (x, y): the ribbon is 22 below, the frame 3 to the right, and the skull 10
		// right and 9 down.
		RibbonOffsetX = x;
		FrameOffsetX = x + 3;
		SkullOffsetX = x + 10;
		RibbonOffsetY = y + 22;
		FrameOffsetY = y;
		SkullOffsetY = y + 9;
		GUI.Label(new Rect(RibbonOffsetX, RibbonOffsetY, 0, 0), String.Empty, "RibbonRed");
		GUI.Label(new Rect(FrameOffsetX, FrameOffsetY, 0, 0), String.Empty, "IconFrame");
		GUI.Label(new Rect(SkullOffsetX, SkullOffsetY, 0, 0), String.Empty, "Skull");
	}

	public virtual void DoHelpWindow(int windowID)
	{
		AddSpikes(helpWindowRect.width);
		FancyTop(helpWindowRect.width);
		GUILayout.Space(8);
		GUILayout.BeginVertical();
		GUILayout.Label("Gordo");
		GUILayout.Label(String.Empty, "Divider");
		GUILayout.Label("Welcome to Gordo.  This is a digital puppet which you can control with the keyboard in order to provide spooky fun and entertainment for any haunted attraction.  Here are the control keys:", "LightText");
		GUILayout.Label(String.Empty, "Divider");
		GUILayout.BeginHorizontal();
		GUILayout.Space(20);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Escape", "LegendaryText");
		GUILayout.Label(" opens preferences.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Shift", "LegendaryText");
		GUILayout.Label(" opens Gordo's mouth.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Arrows", "LegendaryText");
		GUILayout.Label(" turn Gordo's head.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("?", "LegendaryText");
		GUILayout.Label("   Show this help screen", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUILayout.Space(20);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("S", "LegendaryText");
		GUILayout.Label("   Smiling mood", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("D", "LegendaryText");
		GUILayout.Label("   Deranged mood", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Label("\\", "LegendaryText");
		GUILayout.Label(" hides Gordo until a mood change.", "PlainText");
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.Label(String.Empty, "Divider");
		GUILayout.Label("TIP: Set all lights to black, turn off floating, and project Gordo onto a pumpkin for a truly spectacular effect!", "LightText");
		GUILayout.Label(String.Empty, "Divider");
		if (GUILayout.Button("-     Okay     -", "ShortButton"))
		{
			welcomeShown = false;
			Cursor.visible = false;
		}
		GUILayout.EndVertical();
		WaxSeal(helpWindowRect.width, helpWindowRect.height);
		// The drag area covers the whole window, so it can be dragged from any spot not taken by a
		// control.
		GUI.DragWindow(new Rect(0, 0, 10000, 10000));
	}

	public virtual void Update()
	{
		// If a hide key and a show key go down in the same frame, the second check wins and the
		// window shows.
		if (Input.GetKeyDown("space") || Input.GetKeyDown("return")) welcomeShown = false;
		if (Input.GetKeyDown(KeyCode.Question) || Input.GetKeyDown(KeyCode.Slash)) welcomeShown = true;
	}

	public virtual void OnGUI()
	{
		if (!welcomeShown) return;
		Cursor.visible = true;
		GUI.skin = mySkin;
		// GUI.Window returns the rect after any drag, and storing it lets the next frame draw the
		// window in its new place.
		helpWindowRect = GUI.Window(0, helpWindowRect, DoHelpWindow, String.Empty);
		GUI.BeginGroup(new Rect(0, 0, 100, 100));
		GUI.EndGroup();
	}
}
