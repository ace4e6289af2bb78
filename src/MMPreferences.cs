/*
 * Shows an in-game preferences menu with Unity's immediate-mode GUI and keeps the chosen
 * appearance settings in public static fields that other code can read. One int,
 * preferenceContext, picks what OnGUI draws: nothing, the main window, or one sub-window per
 * setting. Escape in Update switches between hidden and the main window, the main window's
 * toolbars move preferenceContext to a sub-window, and each sub-window's OK button sends it back
 * to the main window. Settings are read from PlayerPrefs in Awake and written back on every Escape
 * press and on Done.
 */
using System;
using UnityEngine;

[Serializable]
public class MMPreferences : MonoBehaviour
{
	/// <summary>
	/// Mask style index, 0 to 7, set by DoMaskStyleWindow. Like every setting below, it is static,
	/// so all instances and all readers share one value.
	/// </summary>
	public static int maskStyle;

	/// <summary>
	/// Assigned to GUI.skin at the start of every OnGUI. The named styles passed to labels and
	/// buttons ("BoldText", "ShortButton", "Divider", "SpikeMid" and so on) are looked up in this
	/// skin.
	/// </summary>
	public GUISkin mySkin;

	/// <summary>
	/// Backdrop choice: 0 None, 1 Flames, 2 Spectral fire, as numbered in DoBackdropWindow. The
	/// default is 1.
	/// </summary>
	public static int spectralFire = 1;

	/// <summary>
	/// Index of one of the eight colour toggles, 0 Black to 7 White. The default 7 selects White.
	/// </summary>
	public static int highlightColor = 7;

	/// <summary>
	/// Cell in a 3x3 grid counted row by row, so value = row * 3 + column: 0 is top left and 8 is
	/// bottom right. The default 2 is top right.
	/// </summary>
	public static int highlightPosition = 2;

	/// <summary>
	/// Set by a slider whose range is 0 to 1.
	/// </summary>
	public static float highlightIntensity = 1f;

	/// <summary>
	/// Uses the same 0 to 7 colour numbering as highlightColor. The default 1 is Red.
	/// </summary>
	public static int fillLightColor = 1;

	/// <summary>
	/// Uses the same grid numbering as highlightPosition. The default 6 is bottom left.
	/// </summary>
	public static int fillLightPosition = 6;

	public static float fillLightIntensity = 1f;

	/// <summary>
	/// Uses the same 0 to 7 colour numbering. The default 3 is Blue.
	/// </summary>
	public static int eyeColor = 3;

	/// <summary>
	/// 0 Empty, 1 Black, 2 White.
	/// </summary>
	public static int pupilStyle;

	/// <summary>
	/// Saved as the int 1 for true and 0 for false.
	/// </summary>
	public static bool floating = true;

	/// <summary>
	/// 0 None, 1 Horns, 2 Iron crown, 3 Piratical garb.
	/// </summary>
	public static int accessories;

	/// <summary>
	/// Slider value from 0 to 1. The default sits at the midpoint.
	/// </summary>
	public static float cameraZoom = 0.5f;

	public static float cameraRotation;

	/// <summary>
	/// Window identifiers compared against preferenceContext. HIDDEN is 0, the default value of
	/// preferenceContext, so the menu starts hidden.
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

	/// <summary>
	/// Holds one CONTEXT_* value. OnGUI reads it to choose a window, and Update, the OK buttons and
	/// the main window's toolbars write it.
	/// </summary>
	private int preferenceContext;

	private int mainWindowWidth = 610;

	private int mainWindowHeight = 420;

	private Rect mainWindowRect;

	/// <summary>
	/// The main window has its own ID. Every sub-window shares ID 11, which works because OnGUI
	/// draws at most one window per frame.
	/// </summary>
	private int mainWindowID = 10;

	private int subWindowID = 11;

	/// <summary>
	/// Returns early, keeping the field initialisers, when the "MMversion" marker is absent, that
	/// is before savePrefs has ever run. Each key here must match the one savePrefs writes.
	/// </summary>
	private void loadPrefs()
	{
		if (!PlayerPrefs.HasKey("MMversion"))
		{
			return;
		}
		maskStyle = PlayerPrefs.GetInt("MMmaskStyle");
		spectralFire = PlayerPrefs.GetInt("MMspectralFire");
		highlightColor = PlayerPrefs.GetInt("MMhighlightColor");
		highlightPosition = PlayerPrefs.GetInt("MMhighlightPosition");
		highlightIntensity = PlayerPrefs.GetFloat("MMhighlightIntensity");
		fillLightColor = PlayerPrefs.GetInt("MMfillLightColor");
		fillLightPosition = PlayerPrefs.GetInt("MMfillLightPosition");
		fillLightIntensity = PlayerPrefs.GetFloat("MMfillLightIntensity");
		eyeColor = PlayerPrefs.GetInt("MMeyeColor");
		// Any stored value other than 1 reads as false.
		floating = PlayerPrefs.GetInt("MMfloating") == 1;
		pupilStyle = PlayerPrefs.GetInt("MMpupilStyle");
		accessories = PlayerPrefs.GetInt("MMaccessories");
		cameraZoom = PlayerPrefs.GetFloat("MMcameraZoom");
		cameraRotation = PlayerPrefs.GetFloat("MMcameraRotation");
	}

	/// <summary>
	/// Writes the marker key first, then every setting under the same keys loadPrefs reads.
	/// PlayerPrefs.Save then flushes them to storage.
	/// </summary>
	private void savePrefs()
	{
		// The presence of this key is the only thing loadPrefs checks before reading.
		PlayerPrefs.SetInt("MMversion", 1);
		PlayerPrefs.SetInt("MMmaskStyle", maskStyle);
		PlayerPrefs.SetInt("MMspectralFire", spectralFire);
		PlayerPrefs.SetInt("MMhighlightColor", highlightColor);
		PlayerPrefs.SetInt("MMhighlightPosition", highlightPosition);
		PlayerPrefs.SetFloat("MMhighlightIntensity", highlightIntensity);
		PlayerPrefs.SetInt("MMfillLightColor", fillLightColor);
		PlayerPrefs.SetInt("MMfillLightPosition", fillLightPosition);
		PlayerPrefs.SetFloat("MMfillLightIntensity", fillLightIntensity);
		PlayerPrefs.SetInt("MMeyeColor", eyeColor);
		PlayerPrefs.SetInt("MMfloating", (!floating) ? 0 : 1);
		PlayerPrefs.SetInt("MMpupilStyle", pupilStyle);
		PlayerPrefs.SetInt("MMaccessories", accessories);
		PlayerPrefs.SetFloat("MMcameraZoom", cameraZoom);
		PlayerPrefs.SetFloat("MMcameraRotation", cameraRotation);
		PlayerPrefs.Save();
	}

	public virtual void Awake()
	{
		// Centres the main window once, using integer division. For example, 1920x1080 gives
		// (1920-610)/2 = 655 and (1080-420)/2 = 330. The window does not move if the screen is
		// resized later.
		mainWindowRect = new Rect((Screen.width - mainWindowWidth) / 2, (Screen.height - mainWindowHeight) / 2, mainWindowWidth, mainWindowHeight);
		// Loaded after the rect is set. The statics are overwritten only when saved data exists.
		loadPrefs();
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// From the main window, Escape hides the menu and the cursor. From the hidden state or
			// from any sub-window, it opens the main window and shows the cursor.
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
			// Runs on every Escape press, whether the menu is opening or closing.
			savePrefs();
		}
	}

	public virtual void OnGUI()
	{
		// Set before the hidden check, so the skin is applied even on frames where nothing is
		// drawn.
		GUI.skin = mySkin;
		if (preferenceContext == CONTEXT_HIDDEN)
		{
			return;
		}
		if (preferenceContext == CONTEXT_MAIN)
		{
			// DoMainWindow matches GUI.WindowFunction directly. The sub-window methods take no ID,
			// so their lambdas ignore it.
			GUI.Window(mainWindowID, mainWindowRect, DoMainWindow, string.Empty);
		}
		else if (preferenceContext == CONTEXT_FLOAT)
		{
			// Heights follow content: 200 for the one-row windows, 260 for the colour and position
			// windows, 230 for the rest.
			GUI.Window(subWindowID, BottomRect(500f, 200f), id => DoFloatWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_BACKDROP)
		{
			GUI.Window(subWindowID, BottomRect(500f, 200f), id => DoBackdropWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_HIGHLIGHT_COLOR)
		{
			// Colour windows are 260 tall to fit their second row of toggles plus the intensity
			// slider.
			GUI.Window(subWindowID, BottomRect(500f, 260f), id => DoHighlightColorWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_HIGHLIGHT_POSITION)
		{
			GUI.Window(subWindowID, BottomRect(500f, 260f), id => DoHighlightPositionWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_FILL_LIGHT_COLOR)
		{
			GUI.Window(subWindowID, BottomRect(500f, 260f), id => DoFillLightColorWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_FILL_LIGHT_POSITION)
		{
			GUI.Window(subWindowID, BottomRect(500f, 260f), id => DoFillLightPositionWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_EYE_COLOR)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), id => DoEyeColorWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_PUPIL_STYLE)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), id => DoPupilStyleWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_ACCESSORIES)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), id => DoAccessoriesWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_CAMERA)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), id => DoCameraWindow(), string.Empty);
		}
		else if (preferenceContext == CONTEXT_MASK_STYLE)
		{
			GUI.Window(subWindowID, BottomRect(500f, 230f), id => DoMaskStyleWindow(), string.Empty);
		}
		GUI.BeginGroup(new Rect(0f, 0f, 100f, 100f));
		GUI.EndGroup();
	}

	/// <summary>
	/// Centres the window horizontally and leaves a 10-pixel gap below it. For example, on
	/// 1920x1080 with 500x200, x = (1920-500)/2 = 710 and y = 1080-200-10 = 870.
	/// </summary>
	public virtual Rect BottomRect(float width, float height)
	{
		float x = (Screen.width - width) / 2f;
		return new Rect(x, Screen.height - height - 10f, width, height);
	}

	/// <summary>
	/// Shows eight mask toggles in four columns of two, and their values are not in screen order:
	/// the columns hold 0/4, 1/5, 3/6 and 2/7. Each toggle appears checked when maskStyle equals
	/// its value. Clicking one returns true and assigns that value. Clicking the already checked
	/// toggle returns false and changes nothing, so the toggles behave as radio buttons and one
	/// option always stays selected.
	/// </summary>
	public virtual void DoMaskStyleWindow()
	{
		// Every sub-window starts with the same 44-pixel vertical gap before its content.
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Choose a style for Mirror Mirror:", "BoldText");
		// Only returns to the main window. Nothing is saved here: saving happens on Escape or
		// Done.
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(maskStyle == 0, "Classic Color"))
		{
			maskStyle = 0;
		}
		if (GUILayout.Toggle(maskStyle == 4, "Bronze"))
		{
			maskStyle = 4;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(maskStyle == 1, "White Plastic"))
		{
			maskStyle = 1;
		}
		if (GUILayout.Toggle(maskStyle == 5, "Silver"))
		{
			maskStyle = 5;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(maskStyle == 3, "Matte Gray"))
		{
			maskStyle = 3;
		}
		if (GUILayout.Toggle(maskStyle == 6, "Gold"))
		{
			maskStyle = 6;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(maskStyle == 2, "LeatherFace"))
		{
			maskStyle = 2;
		}
		if (GUILayout.Toggle(maskStyle == 7, "Chrome"))
		{
			maskStyle = 7;
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Both sliders clamp their values to 0 to 1. The window has no other controls besides OK.
	/// </summary>
	public virtual void DoCameraWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Change how Mirror Mirror is displayed:", "BoldText");
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		GUILayout.Label("Camera Distance: ", "BoldText");
		GUILayout.Space(20f);
		cameraZoom = GUILayout.HorizontalSlider(cameraZoom, 0f, 1f);
		GUILayout.Space(40f);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		GUILayout.Label("Camera Rotation: ", "BoldText");
		GUILayout.Space(20f);
		cameraRotation = GUILayout.HorizontalSlider(cameraRotation, 0f, 1f);
		GUILayout.Space(40f);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// A single row of radio-style toggles, numbered 0 to 3 from left to right.
	/// </summary>
	public virtual void DoAccessoriesWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Outfit Mirror Mirror with accessories:", "BoldText");
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		if (GUILayout.Toggle(accessories == 0, "None"))
		{
			accessories = 0;
		}
		if (GUILayout.Toggle(accessories == 1, "Horns"))
		{
			accessories = 1;
		}
		if (GUILayout.Toggle(accessories == 2, "Iron crown"))
		{
			accessories = 2;
		}
		if (GUILayout.Toggle(accessories == 3, "Piratical garb"))
		{
			accessories = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Three radio-style toggles, numbered 0 to 2 from left to right.
	/// </summary>
	public virtual void DoPupilStyleWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("You can change the pupil style for Mirror Mirror's eyes:", "BoldText");
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		if (GUILayout.Toggle(pupilStyle == 0, "Empty"))
		{
			pupilStyle = 0;
		}
		if (GUILayout.Toggle(pupilStyle == 1, "Black"))
		{
			pupilStyle = 1;
		}
		if (GUILayout.Toggle(pupilStyle == 2, "White"))
		{
			pupilStyle = 2;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Two rows of four toggles, 0 to 3 then 4 to 7, following the same colour numbering as the two
	/// light colour windows.
	/// </summary>
	public virtual void DoEyeColorWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Change the color of the eyes:", "BoldText");
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		if (GUILayout.Toggle(eyeColor == 0, "Black"))
		{
			eyeColor = 0;
		}
		if (GUILayout.Toggle(eyeColor == 1, "Red"))
		{
			eyeColor = 1;
		}
		if (GUILayout.Toggle(eyeColor == 2, "Green"))
		{
			eyeColor = 2;
		}
		if (GUILayout.Toggle(eyeColor == 3, "Blue"))
		{
			eyeColor = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		if (GUILayout.Toggle(eyeColor == 4, "Magenta"))
		{
			eyeColor = 4;
		}
		if (GUILayout.Toggle(eyeColor == 5, "Yellow"))
		{
			eyeColor = 5;
		}
		if (GUILayout.Toggle(eyeColor == 6, "Cyan"))
		{
			eyeColor = 6;
		}
		if (GUILayout.Toggle(eyeColor == 7, "White"))
		{
			eyeColor = 7;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Has the same two toggle rows as DoEyeColorWindow, plus an intensity slider clamped to 0 to
	/// 1.
	/// </summary>
	public virtual void DoFillLightColorWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Change the color of the fill light:", "BoldText");
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		if (GUILayout.Toggle(fillLightColor == 0, "Black"))
		{
			fillLightColor = 0;
		}
		if (GUILayout.Toggle(fillLightColor == 1, "Red"))
		{
			fillLightColor = 1;
		}
		if (GUILayout.Toggle(fillLightColor == 2, "Green"))
		{
			fillLightColor = 2;
		}
		if (GUILayout.Toggle(fillLightColor == 3, "Blue"))
		{
			fillLightColor = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		if (GUILayout.Toggle(fillLightColor == 4, "Magenta"))
		{
			fillLightColor = 4;
		}
		if (GUILayout.Toggle(fillLightColor == 5, "Yellow"))
		{
			fillLightColor = 5;
		}
		if (GUILayout.Toggle(fillLightColor == 6, "Cyan"))
		{
			fillLightColor = 6;
		}
		if (GUILayout.Toggle(fillLightColor == 7, "White"))
		{
			fillLightColor = 7;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		GUILayout.Label("Intensity: ", "BoldText");
		GUILayout.Space(20f);
		fillLightIntensity = GUILayout.HorizontalSlider(fillLightIntensity, 0f, 1f);
		GUILayout.Space(40f);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Lays out the 3x3 grid column by column, so each column shows n, n+3 and n+6. For example,
	/// "Right" is row 1, column 2, giving 1 * 3 + 2 = 5.
	/// </summary>
	public virtual void DoFillLightPositionWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Change the position of the fill light:", "BoldText");
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(fillLightPosition == 0, "Top left"))
		{
			fillLightPosition = 0;
		}
		if (GUILayout.Toggle(fillLightPosition == 3, "Left"))
		{
			fillLightPosition = 3;
		}
		if (GUILayout.Toggle(fillLightPosition == 6, "Bottom left"))
		{
			fillLightPosition = 6;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(fillLightPosition == 1, "Top"))
		{
			fillLightPosition = 1;
		}
		if (GUILayout.Toggle(fillLightPosition == 4, "Center"))
		{
			fillLightPosition = 4;
		}
		if (GUILayout.Toggle(fillLightPosition == 7, "Bottom"))
		{
			fillLightPosition = 7;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(fillLightPosition == 2, "Top right"))
		{
			fillLightPosition = 2;
		}
		if (GUILayout.Toggle(fillLightPosition == 5, "Right"))
		{
			fillLightPosition = 5;
		}
		if (GUILayout.Toggle(fillLightPosition == 8, "Bottom right"))
		{
			fillLightPosition = 8;
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Matches DoFillLightColorWindow but writes highlightColor and highlightIntensity.
	/// </summary>
	public virtual void DoHighlightColorWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Change the color of the highlight light:", "BoldText");
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		if (GUILayout.Toggle(highlightColor == 0, "Black"))
		{
			highlightColor = 0;
		}
		if (GUILayout.Toggle(highlightColor == 1, "Red"))
		{
			highlightColor = 1;
		}
		if (GUILayout.Toggle(highlightColor == 2, "Green"))
		{
			highlightColor = 2;
		}
		if (GUILayout.Toggle(highlightColor == 3, "Blue"))
		{
			highlightColor = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		if (GUILayout.Toggle(highlightColor == 4, "Magenta"))
		{
			highlightColor = 4;
		}
		if (GUILayout.Toggle(highlightColor == 5, "Yellow"))
		{
			highlightColor = 5;
		}
		if (GUILayout.Toggle(highlightColor == 6, "Cyan"))
		{
			highlightColor = 6;
		}
		if (GUILayout.Toggle(highlightColor == 7, "White"))
		{
			highlightColor = 7;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		GUILayout.Label("Intensity: ", "BoldText");
		GUILayout.Space(20f);
		highlightIntensity = GUILayout.HorizontalSlider(highlightIntensity, 0f, 1f);
		GUILayout.Space(40f);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Matches DoFillLightPositionWindow but writes highlightPosition.
	/// </summary>
	public virtual void DoHighlightPositionWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.BeginHorizontal();
		GUILayout.Label("Change the position of the highlight light:", "BoldText");
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(highlightPosition == 0, "Top left"))
		{
			highlightPosition = 0;
		}
		if (GUILayout.Toggle(highlightPosition == 3, "Left"))
		{
			highlightPosition = 3;
		}
		if (GUILayout.Toggle(highlightPosition == 6, "Bottom left"))
		{
			highlightPosition = 6;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(highlightPosition == 1, "Top"))
		{
			highlightPosition = 1;
		}
		if (GUILayout.Toggle(highlightPosition == 4, "Center"))
		{
			highlightPosition = 4;
		}
		if (GUILayout.Toggle(highlightPosition == 7, "Bottom"))
		{
			highlightPosition = 7;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical();
		if (GUILayout.Toggle(highlightPosition == 2, "Top right"))
		{
			highlightPosition = 2;
		}
		if (GUILayout.Toggle(highlightPosition == 5, "Right"))
		{
			highlightPosition = 5;
		}
		if (GUILayout.Toggle(highlightPosition == 8, "Bottom right"))
		{
			highlightPosition = 8;
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void DoFloatWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.Label("Mirror Mirror can hover spookily, or stay stationary.", "BoldText");
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		// The toggle is bound directly to the field, so unlike the radio groups it can be switched
		// off.
		floating = GUILayout.Toggle(floating, "Enable floating effect");
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Radio-style toggles with values 0 to 2. The OK button sits on the same row as the toggles.
	/// </summary>
	public virtual void DoBackdropWindow()
	{
		GUILayout.Space(44f);
		GUILayout.BeginVertical();
		GUILayout.Label("You can put spooky atmospheric effects behind Mirror Mirror.", "BoldText");
		GUILayout.BeginHorizontal();
		GUILayout.Space(20f);
		if (GUILayout.Toggle(spectralFire == 0, "None"))
		{
			spectralFire = 0;
		}
		if (GUILayout.Toggle(spectralFire == 1, "Flames"))
		{
			spectralFire = 1;
		}
		if (GUILayout.Toggle(spectralFire == 2, "Spectral fire"))
		{
			spectralFire = 2;
		}
		if (GUILayout.Button(" - OK - ", "ShortButton"))
		{
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Each toolbar is given -1 as its selection, so no button shows as pressed. It returns -1
	/// except on the frame a button is clicked. Each if therefore fires only on that click, and the
	/// new context takes effect from the next OnGUI.
	/// </summary>
	public virtual void DoMainWindow(int windowID)
	{
		// Both decorations are sized from the main window's width.
		AddSpikes(mainWindowRect.width);
		FancyTop(mainWindowRect.width);
		GUILayout.Space(8f);
		GUILayout.BeginVertical();
		GUILayout.Label("Preferences - Version 2.2");
		GUILayout.Label(string.Empty, "Divider");
		GUILayout.Label("Mirror Mirror may be customized in many ways.  Select the way in wish you which to customize:", "PlainText");
		GUILayout.Label(string.Empty, "Divider");
		int selected = GUILayout.Toolbar(-1, new string[5] { "Floating", "Background", "Mask Style", "Camera", "Accessories" });
		if (selected == 0)
		{
			preferenceContext = CONTEXT_FLOAT;
		}
		if (selected == 1)
		{
			preferenceContext = CONTEXT_BACKDROP;
		}
		if (selected == 2)
		{
			preferenceContext = CONTEXT_MASK_STYLE;
		}
		if (selected == 3)
		{
			preferenceContext = CONTEXT_CAMERA;
		}
		if (selected == 4)
		{
			preferenceContext = CONTEXT_ACCESSORIES;
		}
		int highlightChoice = GUILayout.Toolbar(-1, new string[2] { "Highlight Color", "Highlight Position" });
		if (highlightChoice == 0)
		{
			preferenceContext = CONTEXT_HIGHLIGHT_COLOR;
		}
		if (highlightChoice == 1)
		{
			preferenceContext = CONTEXT_HIGHLIGHT_POSITION;
		}
		int fillLightChoice = GUILayout.Toolbar(-1, new string[2] { "Fill Light Color", "Fill Light Position" });
		if (fillLightChoice == 0)
		{
			preferenceContext = CONTEXT_FILL_LIGHT_COLOR;
		}
		if (fillLightChoice == 1)
		{
			preferenceContext = CONTEXT_FILL_LIGHT_POSITION;
		}
		int eyeChoice = GUILayout.Toolbar(-1, new string[2] { "Eye Color", "Pupil Style" });
		if (eyeChoice == 0)
		{
			preferenceContext = CONTEXT_EYE_COLOR;
		}
		if (eyeChoice == 1)
		{
			preferenceContext = CONTEXT_PUPIL_STYLE;
		}
		GUILayout.Label(string.Empty, "Divider");
		GUILayout.BeginHorizontal();
		// Pushes Quit and Done to the right by 610 * 3 / 5 = 366 pixels, using integer arithmetic.
		GUILayout.Space(mainWindowWidth * 3 / 5);
		int exitChoice = GUILayout.Toolbar(-1, new string[2] { "Quit", "Done" });
		if (exitChoice == 0)
		{
			// Quits without calling savePrefs first.
			Application.Quit();
		}
		if (exitChoice == 1)
		{
			// Matches closing the menu with Escape from the main window: it hides the menu and the
			// cursor, then saves.
			preferenceContext = CONTEXT_HIDDEN;
			Cursor.visible = false;
			savePrefs();
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Draws one left piece, a run of middle pieces and one right piece in a single row. The loop
	/// runs while i is below spikeCount, which may be fractional, so the count is rounded up. For
	/// the 610-wide main window, (610 - 152) / 22 = 20.82, giving 21 middle pieces.
	/// </summary>
	public virtual void AddSpikes(float winX)
	{
		float spikeCount = Mathf.Floor(winX - 152f) / 22f;
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty, "SpikeLeft");
		for (int i = 0; i < spikeCount; i++)
		{
			GUILayout.Label(string.Empty, "SpikeMid");
		}
		GUILayout.Label(string.Empty, "SpikeRight");
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// Places three overlapping labels around the horizontal centre at offsets -64, -27 and -20.
	/// For a width of 610 they sit at x = 241, 278 and 285. The rects have zero size, so what
	/// appears depends on the named skin styles.
	/// </summary>
	public virtual void FancyTop(float topX)
	{
		float goldLeafX = topX / 2f - 64f;
		float frameX = topX / 2f - 27f;
		float skullX = topX / 2f - 20f;
		// Drawn first so the frame and skull are painted on top of it.
		GUI.Label(new Rect(goldLeafX, 18f, 0f, 0f), string.Empty, "GoldLeaf");
		GUI.Label(new Rect(frameX, 3f, 0f, 0f), string.Empty, "IconFrame");
		GUI.Label(new Rect(skullX, 12f, 0f, 0f), string.Empty, "Skull");
	}

	/// <summary>
	/// Draws a three-layer badge with its top-left corner at (x, y): the ribbon 22 pixels down, the
	/// frame 3 pixels right, and the skull at +10, +9. The ribbon is drawn first so the frame and
	/// skull overlay it.
	/// </summary>
	public virtual void DeathBadge(float x, float y)
	{
		float ribbonLeft = x;
		float ribbonTop = y + 22f;
		float frameLeft = x + 3f;
		float frameTop = y;
		float skullLeft = x + 10f;
		float skullTop = y + 9f;
		GUI.Label(new Rect(ribbonLeft, ribbonTop, 0f, 0f), string.Empty, "RibbonRed");
		GUI.Label(new Rect(frameLeft, frameTop, 0f, 0f), string.Empty, "IconFrame");
		GUI.Label(new Rect(skullLeft, skullTop, 0f, 0f), string.Empty, "Skull");
	}
}
