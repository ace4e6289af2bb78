/*
 * Builds an in-game preferences menu for Gordo with Unity's immediate-mode GUI. The chosen
 * settings are kept in static fields, and PlayerPrefs persists them under keys prefixed "Gordo".
 * Awake centres the main window and loads any saved values. Update toggles the menu with Escape
 * and saves. OnGUI draws nothing, the main window, or the single sub window named by
 * preferenceContext. Toolbar buttons in the main window switch preferenceContext to a sub window,
 * and that window's OK button switches it back, so at most one window is drawn per frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GordoPreferences : MonoBehaviour
{
	/// <summary>
	/// Settings are static, so all instances and any other code share one copy; the initial values
	/// here are the defaults used until loadPrefs finds a saved set.
	/// </summary>
	[NonSerialized]
	public static int maskStyle;
	[NonSerialized]
	public static int spectralFire = 1;
	[NonSerialized]
	public static int highlightColor = 5;
	[NonSerialized]
	public static int highlightPosition = 2;
	[NonSerialized]
	public static float highlightIntensity = 1;
	[NonSerialized]
	public static int fillLightColor = 3;
	[NonSerialized]
	public static int fillLightPosition = 6;
	[NonSerialized]
	public static float fillLightIntensity = 1;
	[NonSerialized]
	public static int eyeColor = 3;
	[NonSerialized]
	public static bool floating = true;
	[NonSerialized]
	public static int pupilStyle;
	[NonSerialized]
	public static int accessories;
	[NonSerialized]
	public static float cameraZoom = 0.5f;
	[NonSerialized]
	public static float cameraRotation;
	[NonSerialized]
	public static bool showFoliage = true;
	public GUISkin mySkin;
	/// <summary>
	/// Never assigned, so it keeps the default 0, which is the context where OnGUI draws nothing.
	/// </summary>
	int CONTEXT_HIDDEN;
	int CONTEXT_MAIN;
	int CONTEXT_FLOAT;
	int CONTEXT_BACKDROP;
	int CONTEXT_HIGHLIGHT_COLOR;
	int CONTEXT_HIGHLIGHT_POSITION;
	int CONTEXT_FILL_LIGHT_COLOR;
	int CONTEXT_FILL_LIGHT_POSITION;
	int CONTEXT_EYE_COLOR;
	int CONTEXT_PUPIL_STYLE;
	int CONTEXT_ACCESSORIES;
	int CONTEXT_CAMERA;
	int CONTEXT_MASK_STYLE;
	int CONTEXT_FOLIAGE;
	/// <summary>
	/// Holds one of the CONTEXT values; OnGUI reads it each frame to choose the window, and Update,
	/// OK buttons and toolbars write it.
	/// </summary>
	int preferenceContext;
	float mainWindowWidth;
	float mainWindowHeight;
	Rect mainWindowRect;
	/// <summary>
	/// The main window uses ID 10; every sub window shares ID 11 because preferenceContext selects
	/// only one of them per frame.
	/// </summary>
	int mainWindowID;
	int subWindowID;

	/// <summary>
	/// Unity runs this when it creates the component, so these values are in place before Awake
	/// uses the window size.
	/// </summary>
	public GordoPreferences() {
		CONTEXT_MAIN = 1;
		CONTEXT_FLOAT = 2;
		CONTEXT_BACKDROP = 3;
		CONTEXT_HIGHLIGHT_COLOR = 4;
		CONTEXT_HIGHLIGHT_POSITION = 5;
		CONTEXT_FILL_LIGHT_COLOR = 6;
		CONTEXT_FILL_LIGHT_POSITION = 7;
		CONTEXT_EYE_COLOR = 8;
		CONTEXT_PUPIL_STYLE = 9;
		CONTEXT_ACCESSORIES = 10;
		CONTEXT_CAMERA = 11;
		CONTEXT_MASK_STYLE = 12;
		CONTEXT_FOLIAGE = 13;
		preferenceContext = CONTEXT_HIDDEN;
		mainWindowWidth = 610;
		mainWindowHeight = 420;
		mainWindowID = 10;
		subWindowID = 11;
	}

	/// <summary>
	/// Without the version key no save exists and the static defaults stay; with it, every setting
	/// is read back using the same keys savePrefs writes.
	/// </summary>
	void loadPrefs() {
		if (!PlayerPrefs.HasKey("Gordoversion")) {
			return;
		}
		maskStyle = PlayerPrefs.GetInt("GordomaskStyle");
		spectralFire = PlayerPrefs.GetInt("GordospectralFire");
		highlightColor = PlayerPrefs.GetInt("GordohighlightColor");
		highlightPosition = PlayerPrefs.GetInt("GordohighlightPosition");
		highlightIntensity = PlayerPrefs.GetFloat("GordohighlightIntensity");
		fillLightColor = PlayerPrefs.GetInt("GordofillLightColor");
		fillLightPosition = PlayerPrefs.GetInt("GordofillLightPosition");
		fillLightIntensity = PlayerPrefs.GetFloat("GordofillLightIntensity");
		eyeColor = PlayerPrefs.GetInt("GordoeyeColor");
		// Booleans are stored as 0 or 1; any stored value other than 1 reads as false.
		floating = (PlayerPrefs.GetInt("Gordofloating") == 1);
		pupilStyle = PlayerPrefs.GetInt("GordopupilStyle");
		accessories = PlayerPrefs.GetInt("Gordoaccessories");
		cameraZoom = PlayerPrefs.GetFloat("GordocameraZoom");
		cameraRotation = PlayerPrefs.GetFloat("GordocameraRotation");
		showFoliage = (PlayerPrefs.GetInt("GordoshowFoliage") == 1);
	}

	/// <summary>
	/// The version marker is written with the settings so that the next loadPrefs accepts them;
	/// PlayerPrefs.Save writes to disk now instead of waiting for the application to exit.
	/// </summary>
	void savePrefs() {
		PlayerPrefs.SetInt("Gordoversion", 1);
		PlayerPrefs.SetInt("GordomaskStyle", maskStyle);
		PlayerPrefs.SetInt("GordospectralFire", spectralFire);
		PlayerPrefs.SetInt("GordohighlightColor", highlightColor);
		PlayerPrefs.SetInt("GordohighlightPosition", highlightPosition);
		PlayerPrefs.SetFloat("GordohighlightIntensity", highlightIntensity);
		PlayerPrefs.SetInt("GordofillLightColor", fillLightColor);
		PlayerPrefs.SetInt("GordofillLightPosition", fillLightPosition);
		PlayerPrefs.SetFloat("GordofillLightIntensity", fillLightIntensity);
		PlayerPrefs.SetInt("GordoeyeColor", eyeColor);
		PlayerPrefs.SetInt("Gordofloating", ((!floating) ? 0 : 1));
		PlayerPrefs.SetInt("GordopupilStyle", pupilStyle);
		PlayerPrefs.SetInt("Gordoaccessories", accessories);
		PlayerPrefs.SetFloat("GordocameraZoom", cameraZoom);
		PlayerPrefs.SetFloat("GordocameraRotation", cameraRotation);
		PlayerPrefs.SetInt("GordoshowFoliage", ((!showFoliage) ? 0 : 1));
		PlayerPrefs.Save();
	}

	public virtual void Awake() {
		// The main window is centred once from the screen size at Awake and is not recomputed if
		// the resolution changes. Example: on a 1024x768 screen it sits at (207, 174), size
		// 610x420.
		mainWindowRect = new Rect((Screen.width - mainWindowWidth) / 2 , (Screen.height - mainWindowHeight) / 2 , mainWindowWidth , mainWindowHeight);
		// Loading here replaces the defaults before the first Update or OnGUI, so the menu opens
		// on the saved values.
		loadPrefs();
	}

	public virtual void Update() {
		// Escape closes the main window, hiding the cursor; from any other context it opens the
		// main window.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (preferenceContext == CONTEXT_MAIN) {
				preferenceContext = CONTEXT_HIDDEN;
				Cursor.visible = false;
			}
			else {
				preferenceContext = CONTEXT_MAIN;
				Cursor.visible = true;
			}
			// Saves on every Escape press, whichever way the menu moves; the sub windows' OK
			// buttons only change context and do not save.
			savePrefs();
		}
	}

	public virtual void OnGUI() {
		// The skin is assigned before the hidden check, so it is already set on the frame a window
		// first appears.
		GUI.skin = mySkin;
		if (preferenceContext == CONTEXT_HIDDEN) {
			return;
		}
		int context = preferenceContext;
		if (context == CONTEXT_MAIN) {
			GUI.Window(mainWindowID, mainWindowRect, DoMainWindow, string.Empty);
		}
		else if (context == CONTEXT_FOLIAGE) {
			// The lambda drops the window ID so the parameterless Do...Window methods fit
			// GUI.Window's callback; sub windows are 500 wide, and their height of 200, 230 or 260
			// depends on how many rows they lay out.
			GUI.Window(subWindowID, BottomRect(500, 200), windowID => DoFoliageWindow(), string.Empty);
		}
		else if (context == CONTEXT_FLOAT) {
			GUI.Window(subWindowID, BottomRect(500, 200), windowID => DoFloatWindow(), string.Empty);
		}
		else if (context == CONTEXT_BACKDROP) {
			GUI.Window(subWindowID, BottomRect(500, 200), windowID => DoBackdropWindow(), string.Empty);
		}
		else if (context == CONTEXT_HIGHLIGHT_COLOR) {
			// Colour windows are 260 tall to fit two rows of colours plus the intensity slider;
			// position windows use the same height for their three rows.
			GUI.Window(subWindowID, BottomRect(500, 260), windowID => DoHighlightColorWindow(), string.Empty);
		}
		else if (context == CONTEXT_HIGHLIGHT_POSITION) {
			GUI.Window(subWindowID, BottomRect(500, 260), windowID => DoHighlightPositionWindow(), string.Empty);
		}
		else if (context == CONTEXT_FILL_LIGHT_COLOR) {
			GUI.Window(subWindowID, BottomRect(500, 260), windowID => DoFillLightColorWindow(), string.Empty);
		}
		else if (context == CONTEXT_FILL_LIGHT_POSITION) {
			GUI.Window(subWindowID, BottomRect(500, 260), windowID => DoFillLightPositionWindow(), string.Empty);
		}
		else if (context == CONTEXT_EYE_COLOR) {
			GUI.Window(subWindowID, BottomRect(500, 230), windowID => DoEyeColorWindow(), string.Empty);
		}
		else if (context == CONTEXT_PUPIL_STYLE) {
			GUI.Window(subWindowID, BottomRect(500, 230), windowID => DoPupilStyleWindow(), string.Empty);
		}
		else if (context == CONTEXT_ACCESSORIES) {
			GUI.Window(subWindowID, BottomRect(500, 230), windowID => DoAccessoriesWindow(), string.Empty);
		}
		else if (context == CONTEXT_CAMERA) {
			GUI.Window(subWindowID, BottomRect(500, 230), windowID => DoCameraWindow(), string.Empty);
		}
		else if (context == CONTEXT_MASK_STYLE) {
			GUI.Window(subWindowID, BottomRect(500, 230), windowID => DoMaskStyleWindow(), string.Empty);
		}
		GUI.BeginGroup(new Rect(0, 0, 100, 100));
		GUI.EndGroup();
	}

	/// <summary>
	/// Centres a rectangle horizontally and places its bottom 10 pixels above the screen's bottom
	/// edge; on a 1024x768 screen a 500x200 request gives x = 262, y = 558.
	/// </summary>
	public virtual Rect BottomRect(float width, float height) {
		float x = (Screen.width - width) / 2;
		return new Rect(x , Screen.height - height - 10 , width , height);
	}

	/// <summary>
	/// Each toggle is passed "is this the current value", which makes the group behave like radio
	/// buttons: clicking an unselected option returns true and sets its code, while clicking the
	/// selected one returns false and leaves the value unchanged.
	/// </summary>
	public virtual void DoMaskStyleWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label("Choose a style for Gordo:", "BoldText", new GUILayoutOption[]{});
		// OK only changes the context, so OnGUI draws the main window from the next frame; the
		// choice stays in the static field and is saved later by Escape or Done.
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		// Example: maskStyle is 0 and the user clicks Bronze; this toggle still returns true and
		// rewrites 0, then the Bronze toggle returns true and sets 4, which is the final value.
		if (GUILayout.Toggle(maskStyle == 0, "Classic Color", new GUILayoutOption[]{})) {
			maskStyle = 0;
		}
		// Codes are not in column order: the four columns hold 0/4, 1/5, 3/6 and 2/7.
		if (GUILayout.Toggle(maskStyle == 4, "Bronze", new GUILayoutOption[]{})) {
			maskStyle = 4;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		if (GUILayout.Toggle(maskStyle == 1, "White Plastic", new GUILayoutOption[]{})) {
			maskStyle = 1;
		}
		if (GUILayout.Toggle(maskStyle == 5, "Silver", new GUILayoutOption[]{})) {
			maskStyle = 5;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		if (GUILayout.Toggle(maskStyle == 3, "Matte Gray", new GUILayoutOption[]{})) {
			maskStyle = 3;
		}
		if (GUILayout.Toggle(maskStyle == 6, "Gold", new GUILayoutOption[]{})) {
			maskStyle = 6;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		if (GUILayout.Toggle(maskStyle == 2, "LeatherFace", new GUILayoutOption[]{})) {
			maskStyle = 2;
		}
		if (GUILayout.Toggle(maskStyle == 7, "Chrome", new GUILayoutOption[]{})) {
			maskStyle = 7;
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Each slider returns its clamped 0..1 value every frame and the result is written straight
	/// back into the static field.
	/// </summary>
	public virtual void DoCameraWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label("Change how Gordo is displayed:", "BoldText", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		GUILayout.Label("Camera Distance: ", "BoldText", new GUILayoutOption[]{});
		GUILayout.Space(20);
		cameraZoom = GUILayout.HorizontalSlider(cameraZoom, 0, 1, new GUILayoutOption[]{});
		GUILayout.Space(40);
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		GUILayout.Label("Camera Rotation: ", "BoldText", new GUILayoutOption[]{});
		GUILayout.Space(20);
		cameraRotation = GUILayout.HorizontalSlider(cameraRotation, 0, 1, new GUILayoutOption[]{});
		GUILayout.Space(40);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// One row of four radio-style toggles for codes 0 to 3.
	/// </summary>
	public virtual void DoAccessoriesWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label("Outfit Gordo with accessories:", "BoldText", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		if (GUILayout.Toggle(accessories == 0, "None", new GUILayoutOption[]{})) {
			accessories = 0;
		}
		if (GUILayout.Toggle(accessories == 1, "Horns", new GUILayoutOption[]{})) {
			accessories = 1;
		}
		if (GUILayout.Toggle(accessories == 2, "Iron crown", new GUILayoutOption[]{})) {
			accessories = 2;
		}
		if (GUILayout.Toggle(accessories == 3, "Piratical garb", new GUILayoutOption[]{})) {
			accessories = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// One row of three radio-style toggles for codes 0 to 2.
	/// </summary>
	public virtual void DoPupilStyleWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label("You can change the pupil style for Gordo's eyes:", "BoldText", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		if (GUILayout.Toggle(pupilStyle == 0, "Empty", new GUILayoutOption[]{})) {
			pupilStyle = 0;
		}
		if (GUILayout.Toggle(pupilStyle == 1, "Black", new GUILayoutOption[]{})) {
			pupilStyle = 1;
		}
		if (GUILayout.Toggle(pupilStyle == 2, "White", new GUILayoutOption[]{})) {
			pupilStyle = 2;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Two rows of four toggles, codes 0 to 3 on the first row and 4 to 7 on the second, using the
	/// shared colour numbering.
	/// </summary>
	public virtual void DoEyeColorWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label("Change the color of the eyes:", "BoldText", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		if (GUILayout.Toggle(eyeColor == 0, "Black", new GUILayoutOption[]{})) {
			eyeColor = 0;
		}
		if (GUILayout.Toggle(eyeColor == 1, "Red", new GUILayoutOption[]{})) {
			eyeColor = 1;
		}
		if (GUILayout.Toggle(eyeColor == 2, "Green", new GUILayoutOption[]{})) {
			eyeColor = 2;
		}
		if (GUILayout.Toggle(eyeColor == 3, "Blue", new GUILayoutOption[]{})) {
			eyeColor = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		if (GUILayout.Toggle(eyeColor == 4, "Magenta", new GUILayoutOption[]{})) {
			eyeColor = 4;
		}
		if (GUILayout.Toggle(eyeColor == 5, "Yellow", new GUILayoutOption[]{})) {
			eyeColor = 5;
		}
		if (GUILayout.Toggle(eyeColor == 6, "Cyan", new GUILayoutOption[]{})) {
			eyeColor = 6;
		}
		if (GUILayout.Toggle(eyeColor == 7, "White", new GUILayoutOption[]{})) {
			eyeColor = 7;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Same colour rows as the eye window, plus a 0..1 slider for fillLightIntensity.
	/// </summary>
	public virtual void DoFillLightColorWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label("Change the color of the fill light:", "BoldText", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		if (GUILayout.Toggle(fillLightColor == 0, "Black", new GUILayoutOption[]{})) {
			fillLightColor = 0;
		}
		if (GUILayout.Toggle(fillLightColor == 1, "Red", new GUILayoutOption[]{})) {
			fillLightColor = 1;
		}
		if (GUILayout.Toggle(fillLightColor == 2, "Green", new GUILayoutOption[]{})) {
			fillLightColor = 2;
		}
		if (GUILayout.Toggle(fillLightColor == 3, "Blue", new GUILayoutOption[]{})) {
			fillLightColor = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		if (GUILayout.Toggle(fillLightColor == 4, "Magenta", new GUILayoutOption[]{})) {
			fillLightColor = 4;
		}
		if (GUILayout.Toggle(fillLightColor == 5, "Yellow", new GUILayoutOption[]{})) {
			fillLightColor = 5;
		}
		if (GUILayout.Toggle(fillLightColor == 6, "Cyan", new GUILayoutOption[]{})) {
			fillLightColor = 6;
		}
		if (GUILayout.Toggle(fillLightColor == 7, "White", new GUILayoutOption[]{})) {
			fillLightColor = 7;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		GUILayout.Label("Intensity: ", "BoldText", new GUILayoutOption[]{});
		GUILayout.Space(20);
		fillLightIntensity = GUILayout.HorizontalSlider(fillLightIntensity, 0, 1, new GUILayoutOption[]{});
		GUILayout.Space(40);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// The grid is built from three vertical columns, so each column lists codes that differ by 3.
	/// </summary>
	public virtual void DoFillLightPositionWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label("Change the position of the fill light:", "BoldText", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		// The left column holds 0, 3 and 6, the middle 1, 4 and 7, and the right 2, 5 and 8,
		// matching row * 3 + column.
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		if (GUILayout.Toggle(fillLightPosition == 0, "Top left", new GUILayoutOption[]{})) {
			fillLightPosition = 0;
		}
		if (GUILayout.Toggle(fillLightPosition == 3, "Left", new GUILayoutOption[]{})) {
			fillLightPosition = 3;
		}
		if (GUILayout.Toggle(fillLightPosition == 6, "Bottom left", new GUILayoutOption[]{})) {
			fillLightPosition = 6;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		if (GUILayout.Toggle(fillLightPosition == 1, "Top", new GUILayoutOption[]{})) {
			fillLightPosition = 1;
		}
		if (GUILayout.Toggle(fillLightPosition == 4, "Center", new GUILayoutOption[]{})) {
			fillLightPosition = 4;
		}
		if (GUILayout.Toggle(fillLightPosition == 7, "Bottom", new GUILayoutOption[]{})) {
			fillLightPosition = 7;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		if (GUILayout.Toggle(fillLightPosition == 2, "Top right", new GUILayoutOption[]{})) {
			fillLightPosition = 2;
		}
		if (GUILayout.Toggle(fillLightPosition == 5, "Right", new GUILayoutOption[]{})) {
			fillLightPosition = 5;
		}
		if (GUILayout.Toggle(fillLightPosition == 8, "Bottom right", new GUILayoutOption[]{})) {
			fillLightPosition = 8;
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Same layout as the fill light colour window, writing highlightColor and highlightIntensity
	/// instead.
	/// </summary>
	public virtual void DoHighlightColorWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label("Change the color of the highlight light:", "BoldText", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		if (GUILayout.Toggle(highlightColor == 0, "Black", new GUILayoutOption[]{})) {
			highlightColor = 0;
		}
		if (GUILayout.Toggle(highlightColor == 1, "Red", new GUILayoutOption[]{})) {
			highlightColor = 1;
		}
		if (GUILayout.Toggle(highlightColor == 2, "Green", new GUILayoutOption[]{})) {
			highlightColor = 2;
		}
		if (GUILayout.Toggle(highlightColor == 3, "Blue", new GUILayoutOption[]{})) {
			highlightColor = 3;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		if (GUILayout.Toggle(highlightColor == 4, "Magenta", new GUILayoutOption[]{})) {
			highlightColor = 4;
		}
		if (GUILayout.Toggle(highlightColor == 5, "Yellow", new GUILayoutOption[]{})) {
			highlightColor = 5;
		}
		if (GUILayout.Toggle(highlightColor == 6, "Cyan", new GUILayoutOption[]{})) {
			highlightColor = 6;
		}
		if (GUILayout.Toggle(highlightColor == 7, "White", new GUILayoutOption[]{})) {
			highlightColor = 7;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		GUILayout.Label("Intensity: ", "BoldText", new GUILayoutOption[]{});
		GUILayout.Space(20);
		highlightIntensity = GUILayout.HorizontalSlider(highlightIntensity, 0, 1, new GUILayoutOption[]{});
		GUILayout.Space(40);
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Same 3x3 layout as the fill light position window, writing highlightPosition instead.
	/// </summary>
	public virtual void DoHighlightPositionWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label("Change the position of the highlight light:", "BoldText", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		if (GUILayout.Toggle(highlightPosition == 0, "Top left", new GUILayoutOption[]{})) {
			highlightPosition = 0;
		}
		if (GUILayout.Toggle(highlightPosition == 3, "Left", new GUILayoutOption[]{})) {
			highlightPosition = 3;
		}
		if (GUILayout.Toggle(highlightPosition == 6, "Bottom left", new GUILayoutOption[]{})) {
			highlightPosition = 6;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		if (GUILayout.Toggle(highlightPosition == 1, "Top", new GUILayoutOption[]{})) {
			highlightPosition = 1;
		}
		if (GUILayout.Toggle(highlightPosition == 4, "Center", new GUILayoutOption[]{})) {
			highlightPosition = 4;
		}
		if (GUILayout.Toggle(highlightPosition == 7, "Bottom", new GUILayoutOption[]{})) {
			highlightPosition = 7;
		}
		GUILayout.EndVertical();
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		if (GUILayout.Toggle(highlightPosition == 2, "Top right", new GUILayoutOption[]{})) {
			highlightPosition = 2;
		}
		if (GUILayout.Toggle(highlightPosition == 5, "Right", new GUILayoutOption[]{})) {
			highlightPosition = 5;
		}
		if (GUILayout.Toggle(highlightPosition == 8, "Bottom right", new GUILayoutOption[]{})) {
			highlightPosition = 8;
		}
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// The toggle is bound directly to the bool, so each click flips floating.
	/// </summary>
	public virtual void DoFloatWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.Label("Gordo can hover spookily, or stay stationary.", "BoldText", new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		// Unlike the other sub windows, the OK button sits on the same row as the control.
		floating = GUILayout.Toggle(floating, "Enable floating effect", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// A single bool toggle bound directly to showFoliage, with OK beside it as in the float
	/// window.
	/// </summary>
	public virtual void DoFoliageWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.Label("Do you want to show the foliage on top of Gordo's head?", "BoldText", new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		showFoliage = GUILayout.Toggle(showFoliage, "Show foliage", new GUILayoutOption[]{});
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// The three toggles and the OK button share one horizontal row.
	/// </summary>
	public virtual void DoBackdropWindow() {
		GUILayout.Space(44);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.Label("You can put spooky atmospheric effects behind Gordo.", "BoldText", new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Space(20);
		if (GUILayout.Toggle(spectralFire == 0, "None", new GUILayoutOption[]{})) {
			spectralFire = 0;
		}
		if (GUILayout.Toggle(spectralFire == 1, "Flames", new GUILayoutOption[]{})) {
			spectralFire = 1;
		}
		if (GUILayout.Toggle(spectralFire == 2, "Spectral fire", new GUILayoutOption[]{})) {
			spectralFire = 2;
		}
		if (GUILayout.Button(" - OK - ", "ShortButton", new GUILayoutOption[]{})) {
			preferenceContext = CONTEXT_MAIN;
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// Draws the decorative border from the window's width, then four rows of toolbars whose
	/// buttons each open one sub window, and finally Quit and Done.
	/// </summary>
	public virtual void DoMainWindow(int windowID) {
		AddSpikes(mainWindowRect.width);
		FancyTop(mainWindowRect.width);
		GUILayout.Space(8);
		GUILayout.BeginVertical(new GUILayoutOption[]{});
		GUILayout.Label("Preferences - Version 2.1", new GUILayoutOption[]{});
		GUILayout.Label(string.Empty, "Divider", new GUILayoutOption[]{});
		GUILayout.Label("Gordo may be customized in many ways.  Select the way in wish you which to customize:", "PlainText", new GUILayoutOption[]{});
		GUILayout.Label(string.Empty, "Divider", new GUILayoutOption[]{});
		int selection;
		// Passing -1 each frame keeps every button unselected; Toolbar returns the clicked index
		// on the frame of a click and -1 otherwise, so only a click changes the context.
		selection = GUILayout.Toolbar(-1, new String[]{"Floating","Foliage","Camera","Accessories","Background"}, new GUILayoutOption[]{});
		if (selection == 0) {
			preferenceContext = CONTEXT_FLOAT;
		}
		if (selection == 1) {
			preferenceContext = CONTEXT_FOLIAGE;
		}
		if (selection == 2) {
			preferenceContext = CONTEXT_CAMERA;
		}
		if (selection == 3) {
			preferenceContext = CONTEXT_ACCESSORIES;
		}
		if (selection == 4) {
			preferenceContext = CONTEXT_BACKDROP;
		}
		// Each toolbar reuses selection and is read before the next one is drawn, so a click in
		// one row cannot be taken for a click in another.
		selection = GUILayout.Toolbar(-1, new String[]{"Highlight Color","Highlight Position"}, new GUILayoutOption[]{});
		if (selection == 0) {
			preferenceContext = CONTEXT_HIGHLIGHT_COLOR;
		}
		if (selection == 1) {
			preferenceContext = CONTEXT_HIGHLIGHT_POSITION;
		}
		selection = GUILayout.Toolbar(-1, new String[]{"Fill Light Color","Fill Light Position"}, new GUILayoutOption[]{});
		if (selection == 0) {
			preferenceContext = CONTEXT_FILL_LIGHT_COLOR;
		}
		if (selection == 1) {
			preferenceContext = CONTEXT_FILL_LIGHT_POSITION;
		}
		selection = GUILayout.Toolbar(-1, new String[]{"Eye Color","Pupil Style","Mask Style"}, new GUILayoutOption[]{});
		if (selection == 0) {
			preferenceContext = CONTEXT_EYE_COLOR;
		}
		if (selection == 1) {
			preferenceContext = CONTEXT_PUPIL_STYLE;
		}
		if (selection == 2) {
			preferenceContext = CONTEXT_MASK_STYLE;
		}
		GUILayout.Label(string.Empty, "Divider", new GUILayoutOption[]{});
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		// 610 * 3 / 5 = 366 pixels of space push the Quit and Done buttons toward the right edge.
		GUILayout.Space(mainWindowWidth * 3 / 5);
		selection = GUILayout.Toolbar(-1, new String[]{"Quit","Done"}, new GUILayoutOption[]{});
		if (selection == 0) {
			// Quitting here does not save; Application.Quit has no effect inside the editor.
			Application.Quit();
		}
		if (selection == 1) {
			// Done does the same as Escape from the main window: it hides the menu and the cursor
			// and saves.
			preferenceContext = CONTEXT_HIDDEN;
			Cursor.visible = false;
			savePrefs();
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	/// <summary>
	/// The count is Floor(winX - 152) / 22 and the loop runs while i is below that fractional
	/// value, so for 610 it is 458 / 22 = 20.8 and 21 middle spikes are drawn between the two end
	/// pieces.
	/// </summary>
	public virtual void AddSpikes(float winX) {
		float windowSpikes = Mathf.Floor(winX - 152) / 22;
		GUILayout.BeginHorizontal(new GUILayoutOption[]{});
		GUILayout.Label(string.Empty, "SpikeLeft", new GUILayoutOption[]{});
		int i = 0;
		for (; i < windowSpikes; i++) {
			GUILayout.Label(string.Empty, "SpikeMid", new GUILayoutOption[]{});
		}
		GUILayout.Label(string.Empty, "SpikeRight", new GUILayoutOption[]{});
		GUILayout.EndHorizontal();
	}

	/// <summary>
	/// Positions are measured back from the window's horizontal centre; for a width of 610 the
	/// leaf, frame and skull sit at x = 241, 278 and 285, and each later label is drawn over the
	/// earlier ones.
	/// </summary>
	public virtual void FancyTop(float topX) {
		float leafX = topX / 2 - 64;
		float iconX = topX / 2 - 27;
		float skullX = topX / 2 - 20;
		// The zero-size rects give only a position; the look comes from the named skin style.
		GUI.Label(new Rect(leafX , 18 , 0 , 0), string.Empty, "GoldLeaf");
		GUI.Label(new Rect(iconX , 3 , 0 , 0), string.Empty, "IconFrame");
		GUI.Label(new Rect(skullX , 12 , 0 , 0), string.Empty, "Skull");
	}

	/// <summary>
	/// Places a ribbon, frame and skull at fixed offsets from (x, y): the frame at the top, the
	/// skull 9 down and 10 in, and the ribbon 22 down, with the skull drawn last so it sits on top.
	/// </summary>
	public virtual void DeathBadge(float x, float y) {
		float ribbonLeft = x;
		float frameLeft = x + 3;
		float skullLeft = x + 10;
		float ribbonTop = y + 22;
		float frameTop = y;
		float skullTop = y + 9;
		GUI.Label(new Rect(ribbonLeft , ribbonTop , 0 , 0), string.Empty, "RibbonRed");
		GUI.Label(new Rect(frameLeft , frameTop , 0 , 0), string.Empty, "IconFrame");
		GUI.Label(new Rect(skullLeft , skullTop , 0 , 0), string.Empty, "Skull");
	}
}
