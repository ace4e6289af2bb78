/*
 * Lets the player customize Frosty's look through an IMGUI preferences menu and keeps the choices
 * in PlayerPrefs. The choices are public static fields, loaded in Awake and written back when
 * Escape is pressed or Done is clicked. Each frame, OnGUI reads preferenceContext to pick the one
 * window it draws. Escape toggles between hidden and the main window, whose toolbars switch to one
 * of eleven sub-windows; each sub-window's OK button returns to the main window. Sub-windows write
 * straight into the static fields, so an edit is live in memory at once but reaches disk only on
 * the next save.
 */
using System;
using UnityEngine;

[Serializable]
public class FrostyPreferences : MonoBehaviour
{
	/// <summary>
	/// Being static, these settings are shared by every instance of the component and can be read
	/// without a reference to it. The windows only ever assign these ranges: maskStyle 0-7,
	/// spectralFire 0-2, both colors and eyeColor 0-7, both positions 0-8, pupilStyle 0-2,
	/// accessories 0-3, and the four floats 0-1 from sliders. The initializers are the defaults
	/// kept when no saved preferences exist.
	/// </summary>
	public static int maskStyle;
	public static int spectralFire = 1;
	public static int highlightColor = 5;
	public static int highlightPosition = 2;
	public static float highlightIntensity = 1f;
	public static int fillLightColor = 3;
	public static int fillLightPosition = 6;
	public static float fillLightIntensity = 1f;
	public static int eyeColor = 3;
	public static bool floating = true;
	public static int pupilStyle;
	public static int accessories;
	public static float cameraZoom = 0.5f;
	public static float cameraRotation;
	/// <summary>
	/// This skin is assigned to GUI.skin on every OnGUI call. Style names passed as strings below,
	/// such as "BoldText", "ShortButton", "Divider" and the spike and badge styles, are looked up
	/// in whichever skin is current.
	/// </summary>
	public GUISkin mySkin;
	/// <summary>
	/// These codes name the windows. preferenceContext holds one of them, and OnGUI draws only the
	/// window it names. CONTEXT_HIDDEN is 0 by default, so nothing is drawn, and any code not
	/// matched in OnGUI also draws nothing.
	/// </summary>
	private int CONTEXT_HIDDEN;
	private int CONTEXT_MAIN = 1;
	private int CONTEXT_FLOAT = 2;
	private int CONTEXT_BACKDROP = 3;
	private int CONTEXT_HIGHLIGHT_COLOR = 4;
	private int CONTEXT_HIGHLIGHT_POSITION = 5;
	private int CONTEXT_FILL_LIGHT_COLOR = 6;
	private int CONTEXT_FILL_LIGHT_POSITION = 7;
	private int CONTEXT_EYE_COLOR = 8;
	private int CONTEXT_PUPIL_STYLE = 9;
	private int CONTEXT_ACCESSORIES = 10;
	private int CONTEXT_CAMERA = 11;
	private int CONTEXT_MASK_STYLE = 12;
	private int preferenceContext;
	private float mainWindowWidth;
	private float mainWindowHeight;
	private Rect mainWindowRect;
	/// <summary>
	/// Window ids passed to GUI.Window. Every sub-window shares id 11, because only one context,
	/// and so only one sub-window, is active at a time.
	/// </summary>
	private int mainWindowID;
	private int subWindowID;




	/// <summary>
	/// Starts hidden, so no menu appears until Escape is pressed. The main window size set here is
	/// read by Awake when it builds mainWindowRect.
	/// </summary>
	public FrostyPreferences()
	{
		preferenceContext = CONTEXT_HIDDEN;
		mainWindowWidth = 610f;
		mainWindowHeight = 420f;
		mainWindowID = 10;
		subWindowID = 11;
	}

	/// <summary>
	/// Reads every setting back only when the version marker written by savePrefs exists. On a
	/// first run it returns early and the static initializer defaults stay. Once the marker exists,
	/// a missing key comes back as 0 from PlayerPrefs.
	/// </summary>
	private void loadPrefs()
	{
		if (!PlayerPrefs.HasKey("Frostyversion"))
		{
			return;
		}
		maskStyle = PlayerPrefs.GetInt("FrostymaskStyle");
		spectralFire = PlayerPrefs.GetInt("FrostyspectralFire");
		highlightColor = PlayerPrefs.GetInt("FrostyhighlightColor");
		highlightPosition = PlayerPrefs.GetInt("FrostyhighlightPosition");
		highlightIntensity = PlayerPrefs.GetFloat("FrostyhighlightIntensity");
		fillLightColor = PlayerPrefs.GetInt("FrostyfillLightColor");
		fillLightPosition = PlayerPrefs.GetInt("FrostyfillLightPosition");
		fillLightIntensity = PlayerPrefs.GetFloat("FrostyfillLightIntensity");
		eyeColor = PlayerPrefs.GetInt("FrostyeyeColor");
		// Booleans are stored as ints, so any stored value other than 1 reads back as false.
		floating = PlayerPrefs.GetInt("Frostyfloating") == 1;
		pupilStyle = PlayerPrefs.GetInt("FrostypupilStyle");
		accessories = PlayerPrefs.GetInt("Frostyaccessories");
		cameraZoom = PlayerPrefs.GetFloat("FrostycameraZoom");
		cameraRotation = PlayerPrefs.GetFloat("FrostycameraRotation");
	}

	/// <summary>
	/// Writes the version marker first, then every setting under the same keys loadPrefs reads,
	/// then flushes with Save. It is called from Update on each Escape press and from the main
	/// window's Done button. Sub-window OK buttons and Quit do not call it.
	/// </summary>
	private void savePrefs()
	{
		PlayerPrefs.SetInt("Frostyversion", 1);
		PlayerPrefs.SetInt("FrostymaskStyle", maskStyle);
		PlayerPrefs.SetInt("FrostyspectralFire", spectralFire);
		PlayerPrefs.SetInt("FrostyhighlightColor", highlightColor);
		PlayerPrefs.SetInt("FrostyhighlightPosition", highlightPosition);
		PlayerPrefs.SetFloat("FrostyhighlightIntensity", highlightIntensity);
		PlayerPrefs.SetInt("FrostyfillLightColor", fillLightColor);
		PlayerPrefs.SetInt("FrostyfillLightPosition", fillLightPosition);
		PlayerPrefs.SetFloat("FrostyfillLightIntensity", fillLightIntensity);
		PlayerPrefs.SetInt("FrostyeyeColor", eyeColor);
		PlayerPrefs.SetInt("Frostyfloating", !floating ? 0 : 1);
		PlayerPrefs.SetInt("FrostypupilStyle", pupilStyle);
		PlayerPrefs.SetInt("Frostyaccessories", accessories);
		PlayerPrefs.SetFloat("FrostycameraZoom", cameraZoom);
		PlayerPrefs.SetFloat("FrostycameraRotation", cameraRotation);
		PlayerPrefs.Save();
	}

	public virtual void Awake()
	{
		// This rect is computed once, so the main window stays centred on the screen size at
		// startup. For 1280x720 it is (335, 150, 610, 420).
		mainWindowRect = new Rect((Screen.width - mainWindowWidth) / 2f, (Screen.height - mainWindowHeight) / 2f, mainWindowWidth, mainWindowHeight);
		// Settings are loaded only after the window rect is built. They stay at their static
		// defaults until this Awake runs.
		loadPrefs();
	}

	/// <summary>
	/// Polls Escape once per frame. From the main window, Escape hides the menu and the cursor.
	/// From the hidden state or any sub-window, it opens the main window and shows the cursor.
	/// Preferences are saved on every press, whichever way it goes.
	/// </summary>
	public virtual void Update()
	{
		if (!Input.GetKeyDown(KeyCode.Escape))
		{
			return;
		}
		if (preferenceContext == CONTEXT_MAIN)
		{
			preferenceContext = CONTEXT_HIDDEN;
			Cursor.visible = false;
		}
		else
		{
			preferenceContext = CONTEXT_MAIN;
			Cursor.visible = true;
		}
		savePrefs();
	}

	/// <summary>
	/// GUI.skin is set before the hidden check, so the skin stays applied on frames when nothing is
	/// drawn. Each branch draws at most one window. The main window uses the fixed centred rect;
	/// every sub-window is placed by BottomRect and wrapped in a delegate. Heights are 200 for the
	/// float and backdrop windows, 260 for the color and position windows, and 230 for the rest.
	/// </summary>
	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		if (preferenceContext == CONTEXT_HIDDEN)
		{
			return;
		}
		if (preferenceContext == CONTEXT_MAIN)
		{
			GUI.Window(mainWindowID, mainWindowRect, DoMainWindow, string.Empty);
		}
		else if (preferenceContext == CONTEXT_FLOAT)
		{
			GUI.Window(subWindowID, BottomRect(500f, 200f), delegate
			{
				DoFloatWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_BACKDROP)
		{
			GUI.Window(subWindowID, BottomRect(500f, 200f), delegate
			{
				DoBackdropWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_HIGHLIGHT_COLOR)
		{
			GUI.Window(subWindowID, BottomRect(500f, 260f), delegate
			{
				DoHighlightColorWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_HIGHLIGHT_POSITION)
		{
			GUI.Window(subWindowID, BottomRect(500f, 260f), delegate
			{
				DoHighlightPositionWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_FILL_LIGHT_COLOR)
		{
			GUI.Window(subWindowID, BottomRect(500f, 260f), delegate
			{
				DoFillLightColorWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_FILL_LIGHT_POSITION)
		{
			GUI.Window(subWindowID, BottomRect(500f, 260f), delegate
			{
				DoFillLightPositionWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_EYE_COLOR)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), delegate
			{
				DoEyeColorWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_PUPIL_STYLE)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), delegate
			{
				DoPupilStyleWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_ACCESSORIES)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), delegate
			{
				DoAccessoriesWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_CAMERA)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), delegate
			{
				DoCameraWindow();
			}, string.Empty);
		}
		else if (preferenceContext == CONTEXT_MASK_STYLE)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), delegate
			{
				DoMaskStyleWindow();
			}, string.Empty);
		}
		GUI.BeginGroup(new Rect(0f, 0f, 100f, 100f));
		GUI.EndGroup();
	}

	/// <summary>
	/// Centres a box horizontally and keeps its bottom edge 10 pixels above the screen bottom.
	/// Screen size is read on each call, so the box follows resolution changes. On 1280x720,
	/// BottomRect(500, 200) gives x = (1280-500)/2 = 390 and y = 720-200-10 = 510.
	/// </summary>
	public virtual Rect BottomRect(float width, float height)
	{
		float x = (Screen.width - width) / 2f;
		return new Rect(x, Screen.height - height - 10f, width, height);
	}

	/// <summary>
	/// Every sub-window uses the same layout. A 44-pixel space comes first, then a header row with
	/// a label and an OK button that only switches back to CONTEXT_MAIN without saving. Below that
	/// sit the option controls.
	/// </summary>
	public virtual void DoMaskStyleWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label("Choose a style for Frosty:", "BoldText", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		// Each toggle is checked when maskStyle equals its code, and clicking it assigns that
		// code. Clicking a toggle that is already checked returns false and changes nothing, so
		// the group works like radio buttons. The codes are laid out in four columns: the top row
		// reads 0, 1, 3, 2 and the bottom row 4, 5, 6, 7. Screen order therefore does not follow
		// numeric order.
		if (GUILayout.Toggle(maskStyle == 0, "Classic Color", new GUILayoutOption[0]))
		{
			maskStyle = 0;
		}
		if (GUILayout.Toggle(maskStyle == 4, "Bronze", new GUILayoutOption[0]))
		{
			maskStyle = 4;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		if (GUILayout.Toggle(maskStyle == 1, "White Plastic", new GUILayoutOption[0]))
		{
			maskStyle = 1;
		}
		if (GUILayout.Toggle(maskStyle == 5, "Silver", new GUILayoutOption[0]))
		{
			maskStyle = 5;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		if (GUILayout.Toggle(maskStyle == 3, "Matte Gray", new GUILayoutOption[0]))
		{
			maskStyle = 3;
		}
		if (GUILayout.Toggle(maskStyle == 6, "Gold", new GUILayoutOption[0]))
		{
			maskStyle = 6;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		if (GUILayout.Toggle(maskStyle == 2, "LeatherFace", new GUILayoutOption[0]))
		{
			maskStyle = 2;
		}
		if (GUILayout.Toggle(maskStyle == 7, "Chrome", new GUILayoutOption[0]))
		{
			maskStyle = 7;
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void DoCameraWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label("Change how Frosty is displayed:", "BoldText", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		GUILayout.Label("Camera Distance: ", "BoldText", new GUILayoutOption[0]);
		GUILayout.Space(20f);
		// Both sliders store a normalized 0-1 fraction rather than a distance or an angle. How the
		// fraction becomes a camera setting is outside this class.
		cameraZoom = GUILayout.HorizontalSlider(cameraZoom, 0f, 1f, new GUILayoutOption[0]);
		GUILayout.Space(40f);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		GUILayout.Label("Camera Rotation: ", "BoldText", new GUILayoutOption[0]);
		GUILayout.Space(20f);
		cameraRotation = GUILayout.HorizontalSlider(cameraRotation, 0f, 1f, new GUILayoutOption[0]);
		GUILayout.Space(40f);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void DoAccessoriesWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label("Outfit Frosty with accessories:", "BoldText", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		// The four accessory codes 0-3 share one row, in the same radio-style pattern as the other
		// toggle groups.
		if (GUILayout.Toggle(accessories == 0, "None", new GUILayoutOption[0]))
		{
			accessories = 0;
		}
		if (GUILayout.Toggle(accessories == 1, "Horns", new GUILayoutOption[0]))
		{
			accessories = 1;
		}
		if (GUILayout.Toggle(accessories == 2, "Iron crown", new GUILayoutOption[0]))
		{
			accessories = 2;
		}
		if (GUILayout.Toggle(accessories == 3, "Piratical garb", new GUILayoutOption[0]))
		{
			accessories = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void DoPupilStyleWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label("You can change the pupil style for Frosty's eyes:", "BoldText", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		// The three pupil codes 0-2 are shown left to right in numeric order.
		if (GUILayout.Toggle(pupilStyle == 0, "Empty", new GUILayoutOption[0]))
		{
			pupilStyle = 0;
		}
		if (GUILayout.Toggle(pupilStyle == 1, "Black", new GUILayoutOption[0]))
		{
			pupilStyle = 1;
		}
		if (GUILayout.Toggle(pupilStyle == 2, "White", new GUILayoutOption[0]))
		{
			pupilStyle = 2;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void DoEyeColorWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label("Change the color of the eyes:", "BoldText", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		// The eight color codes are split over two rows of four: 0-3 (Black, Red, Green, Blue) on
		// top and 4-7 (Magenta, Yellow, Cyan, White) below. The fill-light and highlight color
		// windows use the same codes and labels.
		if (GUILayout.Toggle(eyeColor == 0, "Black", new GUILayoutOption[0]))
		{
			eyeColor = 0;
		}
		if (GUILayout.Toggle(eyeColor == 1, "Red", new GUILayoutOption[0]))
		{
			eyeColor = 1;
		}
		if (GUILayout.Toggle(eyeColor == 2, "Green", new GUILayoutOption[0]))
		{
			eyeColor = 2;
		}
		if (GUILayout.Toggle(eyeColor == 3, "Blue", new GUILayoutOption[0]))
		{
			eyeColor = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		if (GUILayout.Toggle(eyeColor == 4, "Magenta", new GUILayoutOption[0]))
		{
			eyeColor = 4;
		}
		if (GUILayout.Toggle(eyeColor == 5, "Yellow", new GUILayoutOption[0]))
		{
			eyeColor = 5;
		}
		if (GUILayout.Toggle(eyeColor == 6, "Cyan", new GUILayoutOption[0]))
		{
			eyeColor = 6;
		}
		if (GUILayout.Toggle(eyeColor == 7, "White", new GUILayoutOption[0]))
		{
			eyeColor = 7;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void DoFillLightColorWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label("Change the color of the fill light:", "BoldText", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		if (GUILayout.Toggle(fillLightColor == 0, "Black", new GUILayoutOption[0]))
		{
			fillLightColor = 0;
		}
		if (GUILayout.Toggle(fillLightColor == 1, "Red", new GUILayoutOption[0]))
		{
			fillLightColor = 1;
		}
		if (GUILayout.Toggle(fillLightColor == 2, "Green", new GUILayoutOption[0]))
		{
			fillLightColor = 2;
		}
		if (GUILayout.Toggle(fillLightColor == 3, "Blue", new GUILayoutOption[0]))
		{
			fillLightColor = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		if (GUILayout.Toggle(fillLightColor == 4, "Magenta", new GUILayoutOption[0]))
		{
			fillLightColor = 4;
		}
		if (GUILayout.Toggle(fillLightColor == 5, "Yellow", new GUILayoutOption[0]))
		{
			fillLightColor = 5;
		}
		if (GUILayout.Toggle(fillLightColor == 6, "Cyan", new GUILayoutOption[0]))
		{
			fillLightColor = 6;
		}
		if (GUILayout.Toggle(fillLightColor == 7, "White", new GUILayoutOption[0]))
		{
			fillLightColor = 7;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		GUILayout.Label("Intensity: ", "BoldText", new GUILayoutOption[0]);
		GUILayout.Space(20f);
		// The intensity slider keeps fillLightIntensity within 0-1. It is the only control in this
		// window that is not a toggle.
		fillLightIntensity = GUILayout.HorizontalSlider(fillLightIntensity, 0f, 1f, new GUILayoutOption[0]);
		GUILayout.Space(40f);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void DoFillLightPositionWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label("Change the position of the fill light:", "BoldText", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		// The nine toggles form a 3x3 grid drawn as three columns. Each code equals row*3 +
		// column, so "Bottom right" is 2*3 + 2 = 8 and "Left" is 1*3 + 0 = 3. Columns hold codes
		// 0/3/6, 1/4/7 and 2/5/8.
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		if (GUILayout.Toggle(fillLightPosition == 0, "Top left", new GUILayoutOption[0]))
		{
			fillLightPosition = 0;
		}
		if (GUILayout.Toggle(fillLightPosition == 3, "Left", new GUILayoutOption[0]))
		{
			fillLightPosition = 3;
		}
		if (GUILayout.Toggle(fillLightPosition == 6, "Bottom left", new GUILayoutOption[0]))
		{
			fillLightPosition = 6;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		if (GUILayout.Toggle(fillLightPosition == 1, "Top", new GUILayoutOption[0]))
		{
			fillLightPosition = 1;
		}
		if (GUILayout.Toggle(fillLightPosition == 4, "Center", new GUILayoutOption[0]))
		{
			fillLightPosition = 4;
		}
		if (GUILayout.Toggle(fillLightPosition == 7, "Bottom", new GUILayoutOption[0]))
		{
			fillLightPosition = 7;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		if (GUILayout.Toggle(fillLightPosition == 2, "Top right", new GUILayoutOption[0]))
		{
			fillLightPosition = 2;
		}
		if (GUILayout.Toggle(fillLightPosition == 5, "Right", new GUILayoutOption[0]))
		{
			fillLightPosition = 5;
		}
		if (GUILayout.Toggle(fillLightPosition == 8, "Bottom right", new GUILayoutOption[0]))
		{
			fillLightPosition = 8;
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void DoHighlightColorWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label("Change the color of the highlight light:", "BoldText", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		if (GUILayout.Toggle(highlightColor == 0, "Black", new GUILayoutOption[0]))
		{
			highlightColor = 0;
		}
		if (GUILayout.Toggle(highlightColor == 1, "Red", new GUILayoutOption[0]))
		{
			highlightColor = 1;
		}
		if (GUILayout.Toggle(highlightColor == 2, "Green", new GUILayoutOption[0]))
		{
			highlightColor = 2;
		}
		if (GUILayout.Toggle(highlightColor == 3, "Blue", new GUILayoutOption[0]))
		{
			highlightColor = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		if (GUILayout.Toggle(highlightColor == 4, "Magenta", new GUILayoutOption[0]))
		{
			highlightColor = 4;
		}
		if (GUILayout.Toggle(highlightColor == 5, "Yellow", new GUILayoutOption[0]))
		{
			highlightColor = 5;
		}
		if (GUILayout.Toggle(highlightColor == 6, "Cyan", new GUILayoutOption[0]))
		{
			highlightColor = 6;
		}
		if (GUILayout.Toggle(highlightColor == 7, "White", new GUILayoutOption[0]))
		{
			highlightColor = 7;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		GUILayout.Label("Intensity: ", "BoldText", new GUILayoutOption[0]);
		GUILayout.Space(20f);
		// Same 0-1 slider as in the fill-light color window, here bound to highlightIntensity.
		highlightIntensity = GUILayout.HorizontalSlider(highlightIntensity, 0f, 1f, new GUILayoutOption[0]);
		GUILayout.Space(40f);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void DoHighlightPositionWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label("Change the position of the highlight light:", "BoldText", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		// Same 3x3 layout and row*3 + column codes as the fill-light position window, bound to
		// highlightPosition.
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		if (GUILayout.Toggle(highlightPosition == 0, "Top left", new GUILayoutOption[0]))
		{
			highlightPosition = 0;
		}
		if (GUILayout.Toggle(highlightPosition == 3, "Left", new GUILayoutOption[0]))
		{
			highlightPosition = 3;
		}
		if (GUILayout.Toggle(highlightPosition == 6, "Bottom left", new GUILayoutOption[0]))
		{
			highlightPosition = 6;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		if (GUILayout.Toggle(highlightPosition == 1, "Top", new GUILayoutOption[0]))
		{
			highlightPosition = 1;
		}
		if (GUILayout.Toggle(highlightPosition == 4, "Center", new GUILayoutOption[0]))
		{
			highlightPosition = 4;
		}
		if (GUILayout.Toggle(highlightPosition == 7, "Bottom", new GUILayoutOption[0]))
		{
			highlightPosition = 7;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		if (GUILayout.Toggle(highlightPosition == 2, "Top right", new GUILayoutOption[0]))
		{
			highlightPosition = 2;
		}
		if (GUILayout.Toggle(highlightPosition == 5, "Right", new GUILayoutOption[0]))
		{
			highlightPosition = 5;
		}
		if (GUILayout.Toggle(highlightPosition == 8, "Bottom right", new GUILayoutOption[0]))
		{
			highlightPosition = 8;
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// This window has no separate header row: the OK button sits in the same row as the single
	/// toggle. GUILayout.Toggle returns the new state, so floating flips on each click.
	/// </summary>
	public virtual void DoFloatWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.Label("Frosty can hover spookily, or stay stationary.", "BoldText", new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		floating = GUILayout.Toggle(floating, "Enable floating effect", new GUILayoutOption[0]);
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// As in the float window, OK shares the row with the options. The three spectralFire codes 0-2
	/// use the radio-style toggle pattern.
	/// </summary>
	public virtual void DoBackdropWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.Label("You can put spooky atmospheric effects behind Frosty.", "BoldText", new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Space(20f);
		if (GUILayout.Toggle(spectralFire == 0, "None", new GUILayoutOption[0]))
		{
			spectralFire = 0;
		}
		if (GUILayout.Toggle(spectralFire == 1, "Flames", new GUILayoutOption[0]))
		{
			spectralFire = 1;
		}
		if (GUILayout.Toggle(spectralFire == 2, "Spectral fire", new GUILayoutOption[0]))
		{
			spectralFire = 2;
		}
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[0]))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Draws the decorated main window and sends clicks to other contexts. Because each toolbar
	/// sets preferenceContext, the next OnGUI call draws the chosen sub-window in place of this
	/// one.
	/// </summary>
	public virtual void DoMainWindow(int windowID)
	{
		AddSpikes(mainWindowRect.width);
		FancyTop(mainWindowRect.width);
		GUILayout.Space(8f);
		GUILayout.BeginVertical(new GUILayoutOption[0]);
		GUILayout.Label("Preferences - Version 2.1", new GUILayoutOption[0]);
		GUILayout.Label(string.Empty, "Divider", new GUILayoutOption[0]);
		GUILayout.Label("Frosty may be customized in many ways.  Select the way in wish you which to customize:", "PlainText", new GUILayoutOption[0]);
		GUILayout.Label(string.Empty, "Divider", new GUILayoutOption[0]);
		int selection;
		// A toolbar given -1 has no selection, so it returns -1 on every frame except the one
		// where a button is clicked. That lets each toolbar act as a row of one-shot buttons.
		selection = GUILayout.Toolbar(-1, new string[4]
		{
			"Floating",
			"Camera",
			"Accessories",
			"Background"
		}, new GUILayoutOption[0]);
		// Toolbar indices map to contexts by position in the string array. Reordering the labels
		// without reordering these checks would open the wrong sub-window.
		if (selection == 0)
		{
			preferenceContext = CONTEXT_FLOAT;
		}
		if (selection == 1)
		{
			preferenceContext = CONTEXT_CAMERA;
		}
		if (selection == 2)
		{
			preferenceContext = CONTEXT_ACCESSORIES;
		}
		if (selection == 3)
		{
			preferenceContext = CONTEXT_BACKDROP;
		}
		selection = GUILayout.Toolbar(-1, new string[2]
		{
			"Highlight Color",
			"Highlight Position"
		}, new GUILayoutOption[0]);
		if (selection == 0)
		{
			preferenceContext = CONTEXT_HIGHLIGHT_COLOR;
		}
		if (selection == 1)
		{
			preferenceContext = CONTEXT_HIGHLIGHT_POSITION;
		}
		selection = GUILayout.Toolbar(-1, new string[2]
		{
			"Fill Light Color",
			"Fill Light Position"
		}, new GUILayoutOption[0]);
		if (selection == 0)
		{
			preferenceContext = CONTEXT_FILL_LIGHT_COLOR;
		}
		if (selection == 1)
		{
			preferenceContext = CONTEXT_FILL_LIGHT_POSITION;
		}
		selection = GUILayout.Toolbar(-1, new string[3]
		{
			"Eye Color",
			"Pupil Style",
			"Mask Style"
		}, new GUILayoutOption[0]);
		if (selection == 0)
		{
			preferenceContext = CONTEXT_EYE_COLOR;
		}
		if (selection == 1)
		{
			preferenceContext = CONTEXT_PUPIL_STYLE;
		}
		if (selection == 2)
		{
			preferenceContext = CONTEXT_MASK_STYLE;
		}
		GUILayout.Label(string.Empty, "Divider", new GUILayoutOption[0]);
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		// A spacer of 610 * 3 / 5 = 366 pixels pushes the Quit and Done buttons toward the right
		// edge of the window.
		GUILayout.Space(mainWindowWidth * 3 / 5);
		selection = GUILayout.Toolbar(-1, new string[2]
		{
			"Quit",
			"Done"
		}, new GUILayoutOption[0]);
		// Quit calls Application.Quit without calling savePrefs, so any change not yet saved is
		// not written by this path.
		if (selection == 0)
		{
			Application.Quit();
		}
		if (selection == 1)
		{
			// Done does the same as pressing Escape from the main window: hide the menu and
			// cursor, then save.
			preferenceContext = CONTEXT_HIDDEN;
			Cursor.visible = false;
			savePrefs();
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Draws a row of spike decorations: a left cap, a run of middle pieces, and a right cap. Only
	/// winX - 152 is floored, before the division, so num can be fractional and the loop runs
	/// ceil(num) times. For the 610-wide main window, num = 458 / 22 ≈ 20.82, which gives 21 middle
	/// pieces.
	/// </summary>
	public virtual void AddSpikes(float winX)
	{
		float num = Mathf.Floor(winX - 152f) / 22f;
		GUILayout.BeginHorizontal(new GUILayoutOption[0]);
		GUILayout.Label(string.Empty, "SpikeLeft", new GUILayoutOption[0]);
		for (int i = 0; i < num; i++)
		{
			GUILayout.Label(string.Empty, "SpikeMid", new GUILayoutOption[0]);
		}
		GUILayout.Label(string.Empty, "SpikeRight", new GUILayoutOption[0]);
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// Places three decorations at fixed offsets left of the horizontal midpoint of the given
	/// width, with fixed tops. For topX = 610 the midpoint is 305, so GoldLeaf lands at x 241,
	/// IconFrame at 278 and Skull at 285. The rects have zero size, so the drawn size comes from
	/// the skin styles.
	/// </summary>
	public virtual void FancyTop(float topX)
	{
		float goldLeafX = topX / 2f - 64f;
		float frameX = topX / 2f - 27f;
		float skullX = topX / 2f - 20f;
		GUI.Label(new Rect(goldLeafX, 18f, 0f, 0f), string.Empty, "GoldLeaf");
		GUI.Label(new Rect(frameX, 3f, 0f, 0f), string.Empty, "IconFrame");
		GUI.Label(new Rect(skullX, 12f, 0f, 0f), string.Empty, "Skull");
	}

	/// <summary>
	/// Stacks a ribbon, frame and skull at fixed offsets from (x, y). For (100, 50) they land at
	/// ribbon (100, 72), frame (103, 50) and skull (110, 59), with the ribbon drawn first.
	/// </summary>
	public virtual void DeathBadge(float x, float y)
	{
		float ribbonLeft = x;
		float frameLeft = x + 3f;
		float skullLeft = x + 10f;
		float ribbonTop = y + 22f;
		float frameTop = y;
		float skullTop = y + 9f;
		GUI.Label(new Rect(ribbonLeft, ribbonTop, 0f, 0f), string.Empty, "RibbonRed");
		GUI.Label(new Rect(frameLeft, frameTop, 0f, 0f), string.Empty, "IconFrame");
		GUI.Label(new Rect(skullLeft, skullTop, 0f, 0f), string.Empty, "Skull");
	}
}
