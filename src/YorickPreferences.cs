/*
 * Holds Yorick's appearance settings in static fields, stores them with PlayerPrefs, and draws an
 * IMGUI preferences menu for editing them. Awake loads any saved values once. Update opens and
 * closes the menu with Escape and saves on every press. OnGUI draws whichever window
 * preferenceContext selects. Buttons in the main window switch preferenceContext to a subwindow,
 * which writes straight into the static fields; its OK button returns to the main window, and Done
 * hides the menu and saves. All layout is done in a fixed 1024 by 768 space that OnGUI scales to
 * the screen width.
 */
using System;
using UnityEngine;

[Serializable]
public class YorickPreferences : MonoBehaviour
{
    [NonSerialized] private static float drawScale = 1;
    /// <summary>
    /// Shown in the main window title as text; it is not what savePrefs writes as the stored
    /// marker.
    /// </summary>
    [NonSerialized] private static string version = "2.2";
    /// <summary>
    /// Settings are static, so every instance shares one copy and other code can read them by class
    /// name. The initializers are the values kept when loadPrefs finds nothing saved. Backdrop
    /// values run 0 to 2: None, Flames, Spectral fire.
    /// </summary>
    [NonSerialized] public static int spectralFire = 1;
    /// <summary>
    /// Color indices run 0 to 7 in the order the color windows list them: Black, Red, Green, Blue,
    /// Magenta, Yellow, Cyan, White. So the default 7 is White.
    /// </summary>
    [NonSerialized] public static int highlightColor = 7;
    /// <summary>
    /// Position indices 0 to 8 form a 3 by 3 grid numbered row by row from the top left, index =
    /// row * 3 + column. So the default 2 is Top right, and fillLightPosition's default 6 is Bottom
    /// left.
    /// </summary>
    [NonSerialized] public static int highlightPosition = 2;
    /// <summary>
    /// Intensities are edited by sliders limited to 0..1.
    /// </summary>
    [NonSerialized] public static float highlightIntensity = 1;
    [NonSerialized] public static int fillLightColor = 1;
    [NonSerialized] public static int fillLightPosition = 6;
    [NonSerialized] public static float fillLightIntensity = 1;
    /// <summary>
    /// Default 3 is Blue in the eye color list.
    /// </summary>
    [NonSerialized] public static int eyeColor = 3;
    /// <summary>
    /// Both default to 0, which is Empty for pupils and None for accessories.
    /// </summary>
    [NonSerialized] public static int pupilStyle;
    [NonSerialized] public static int accessories;
    /// <summary>
    /// Stored in PlayerPrefs as the int 1 or 0, since PlayerPrefs has no bool type.
    /// </summary>
    [NonSerialized] public static bool floating = true;
    /// <summary>
    /// Zoom and rotation are 0..1 slider values; rotation starts at 0.
    /// </summary>
    [NonSerialized] public static float cameraZoom = 0.5f;
    [NonSerialized] public static float cameraRotation;

    //--- this must be assigned prior to play

    public GUISkin mySkin;

    //--- user preference context classes

    int CONTEXT_HIDDEN = 0;
    /// <summary>
    /// The switch in OnGUI matches these values with literal case labels, so renumbering a context
    /// here needs the matching case changed too.
    /// </summary>
    int CONTEXT_MAIN = 1;
    int CONTEXT_FLOAT = 2;
    int CONTEXT_BACKDROP = 3;
    int CONTEXT_HIGHLIGHT_COLOR = 4;
    int CONTEXT_HIGHLIGHT_POSITION = 5;
    int CONTEXT_FILL_LIGHT_COLOR = 6;
    int CONTEXT_FILL_LIGHT_POSITION = 7;
    int CONTEXT_EYE_COLOR = 8;
    int CONTEXT_PUPIL_STYLE = 9;
    int CONTEXT_ACCESSORIES = 10;
    int CONTEXT_CAMERA = 11;
    /// <summary>
    /// Starts at 0, CONTEXT_HIDDEN, so no window is drawn until Escape is first pressed.
    /// </summary>
    int preferenceContext;

    // This is the main window, showing current settings
    //
    int mainWindowWidth = 610;
    int mainWindowHeight = 420;
    /// <summary>
    /// GUI.Window's returned rect is never stored back here, so the main window stays where the
    /// constructor places it.
    /// </summary>
    Rect mainWindowRect;
    /// <summary>
    /// IMGUI tracks window state by ID, so main and sub windows need different IDs. All subwindows
    /// share the single sub ID because only one is drawn at a time.
    /// </summary>
    int mainWindowID = 10;

    // This is the subwindow, doesn't move around, displays help and options
    //
    int subWindowID = 11;

    public YorickPreferences()
    {
        // Centers the window in the 1024 by 768 layout space using integer division: (1024 - 610)
        // / 2 = 207 and (768 - 420) / 2 = 174.
        mainWindowRect = new Rect((1024 - mainWindowWidth) / 2, (768 - mainWindowHeight) / 2, mainWindowWidth, mainWindowHeight);
    }

    //------------------------------------------------------------------------------

    void  loadPrefs()
    {
    	// If the marker key is absent, nothing has been saved yet and the field defaults are kept.
    	// Once the marker exists, every key is read; any key missing from PlayerPrefs comes back
    	// as 0 or 0.0 rather than the default.
    	if ( !PlayerPrefs.HasKey("Yorickversion") )
    		return;
    		
        spectralFire = PlayerPrefs.GetInt("YorickspectralFire");
        highlightColor = PlayerPrefs.GetInt("YorickhighlightColor");
        highlightPosition = PlayerPrefs.GetInt("YorickhighlightPosition");
        highlightIntensity = PlayerPrefs.GetFloat("YorickhighlightIntensity");
        fillLightColor = PlayerPrefs.GetInt("YorickfillLightColor");
        fillLightPosition = PlayerPrefs.GetInt("YorickfillLightPosition");
        fillLightIntensity = PlayerPrefs.GetFloat("YorickfillLightIntensity");
        eyeColor = PlayerPrefs.GetInt("YorickeyeColor");
        // Only the stored value 1 gives true; any other int, including a missing key's 0, gives
        // false.
        floating = (PlayerPrefs.GetInt("Yorickfloating") == 1);
        pupilStyle = PlayerPrefs.GetInt("YorickpupilStyle");
        accessories = PlayerPrefs.GetInt("Yorickaccessories");
        cameraZoom = PlayerPrefs.GetFloat("YorickcameraZoom");
        cameraRotation = PlayerPrefs.GetFloat("YorickcameraRotation");
    }

    void  savePrefs()
    {
        // Written first because loadPrefs checks only this key before trusting the rest.
        PlayerPrefs.SetInt("Yorickversion", 1);
        PlayerPrefs.SetInt("YorickspectralFire", spectralFire);
        PlayerPrefs.SetInt("YorickhighlightColor", highlightColor);
        PlayerPrefs.SetInt("YorickhighlightPosition", highlightPosition);
        PlayerPrefs.SetFloat("YorickhighlightIntensity", highlightIntensity);
        PlayerPrefs.SetInt("YorickfillLightColor", fillLightColor);
        PlayerPrefs.SetInt("YorickfillLightPosition", fillLightPosition);
        PlayerPrefs.SetFloat("YorickfillLightIntensity", fillLightIntensity);
        PlayerPrefs.SetInt("YorickeyeColor", eyeColor);
        PlayerPrefs.SetInt("Yorickfloating", floating ? 1 : 0);
        PlayerPrefs.SetInt("YorickpupilStyle", pupilStyle);
        PlayerPrefs.SetInt("Yorickaccessories", accessories);
        PlayerPrefs.SetFloat("YorickcameraZoom", cameraZoom);
        PlayerPrefs.SetFloat("YorickcameraRotation", cameraRotation);
        // Flushes to disk now instead of leaving the write until the application exits.
        PlayerPrefs.Save();
    }

    public virtual void  Awake()
    {
        // Runs before this component's first Update or OnGUI, so the first drawn menu already
        // shows the saved values.
        loadPrefs();
    }

    public virtual void  Update()
    {
        bool saveFlag = false;

        //--- toggle whether the "Preferences" menu window is visible

        if (Input.GetKeyDown("escape"))
            saveFlag = true;

        // Only CONTEXT_MAIN leads to hidden. Escape from hidden opens the main window, and Escape
        // from any subwindow jumps back to the main window rather than closing. Every press saves,
        // so subwindow edits are stored even when the menu is left with Escape instead of Done.
        if ( saveFlag ) {
            if (preferenceContext == CONTEXT_MAIN) {
                preferenceContext = CONTEXT_HIDDEN;
                // The cursor is shown exactly while some menu window is open.
                Cursor.visible = false;
            }
            else {
                preferenceContext = CONTEXT_MAIN;
                Cursor.visible = true;
            }
            savePrefs();
        }
    }

    public virtual void  OnGUI()
    {
        // Windows are laid out for a screen 1024 units wide and scaled uniformly by the real
        // width. On a 1280-wide screen frac is 1.25, so the 610-wide main window draws 762.5
        // pixels wide and its height grows by the same factor.
        float frac = Screen.width / 1024.0f;
        Matrix4x4 newMatrix = Matrix4x4.Scale(new Vector3(frac, frac, frac));
        GUI.matrix = newMatrix;
        // GUI.skin only lasts for the current OnGUI call, so it is set every time. The named
        // styles used below, such as BoldText, ShortButton and Divider, must exist in mySkin.
        GUI.skin = mySkin;

        // The matrix and skin are set before this early return, so they are in place whenever a
        // window is drawn.
        if (preferenceContext == CONTEXT_HIDDEN)
            return;

        switch ( preferenceContext ) {
            case 1: // CONTEXT_MAIN
                GUI.Window(mainWindowID, mainWindowRect, DoMainWindow, "");
                break;
            case 2: // CONTEXT_FLOAT
                // The lambdas drop the window ID argument, because the subwindow draw methods take
                // no parameters.
                GUI.Window(subWindowID, BottomRect(500, 200), windowID => DoFloatWindow(), "");
                break;
            case 3: // CONTEXT_BACKDROP
                GUI.Window(subWindowID, BottomRect(500, 200), windowID => DoBackdropWindow(), "");
                break;
            case 4: // CONTEXT_HIGHLIGHT_COLOR
                GUI.Window(subWindowID, BottomRect(500, 260), windowID => DoHighlightColorWindow(), "");
                break;
            case 5: // CONTEXT_HIGHLIGHT_POSITION
                GUI.Window(subWindowID, BottomRect(500, 260), windowID => DoHighlightPositionWindow(), "");
                break;
            case 6: // CONTEXT_FILL_LIGHT_COLOR
                GUI.Window(subWindowID, BottomRect(500, 260), windowID => DoFillLightColorWindow(), "");
                break;
            case 7: // CONTEXT_FILL_LIGHT_POSITION
                GUI.Window(subWindowID, BottomRect(500, 260), windowID => DoFillLightPositionWindow(), "");
                break;
            case 8: // CONTEXT_EYE_COLOR
                GUI.Window(subWindowID, BottomRect(500, 230), windowID => DoEyeColorWindow(), "");
                break;
            case 9: // CONTEXT_PUPIL_STYLE
                GUI.Window(subWindowID, BottomRect(500, 230), windowID => DoPupilStyleWindow(), "");
                break;
            case 10: // CONTEXT_ACCESSORIES
                GUI.Window(subWindowID, BottomRect(500, 230), windowID => DoAccessoriesWindow(), "");
                break;
            case 11: // CONTEXT_CAMERA
                GUI.Window(subWindowID, BottomRect(500, 230), windowID => DoCameraWindow(), "");
                break;
        }

        GUI.BeginGroup(new Rect(0, 0, 100, 100));
        GUI.EndGroup();
    }

    /// <summary>
    /// Centers horizontally and places the bottom edge 10 units above the 768 layout bottom. For
    /// width 500 and height 260 this gives x = 262, y = 498, with the bottom edge at 758.
    /// </summary>
    public virtual Rect BottomRect(float width, float height)
    {
        float posX = (1024 - width) / 2;
        return new Rect(posX, 768 - height - 10, width, height);
    }

    public virtual void  DoCameraWindow()
    {
        // The 44-unit space pushes content down from the window's top edge; every subwindow uses
        // the same offset.
        GUILayout.Space(44);
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Change how Yorick is displayed:", "BoldText");
        // OK only changes the context; saving waits for Done or an Escape press.
        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        GUILayout.Label("Camera Distance: ", "BoldText");
        GUILayout.Space(20);
        // The slider returns the new value each frame, clamped to 0..1, and it is written straight
        // to the shared static.
        cameraZoom = GUILayout.HorizontalSlider(cameraZoom, 0, 1);
        GUILayout.Space(40);
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        GUILayout.Label("Camera Rotation: ", "BoldText");
        GUILayout.Space(20);
        cameraRotation = GUILayout.HorizontalSlider(cameraRotation, 0, 1);
        GUILayout.Space(40);
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }

    public virtual void DoAccessoriesWindow()
    {
        GUILayout.Space(44);
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Outfit Yorick with accessories:", "BoldText");
        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        // GUILayout.Toggle returns true while its option is on. Clicking an unselected option sets
        // the value, and the other options draw off on the next pass. Clicking the selected option
        // returns false, but nothing clears the value, so the current choice stays selected, as in
        // a radio group.
        if ( GUILayout.Toggle( accessories == 0, "None" ) )
            accessories = 0;

        if ( GUILayout.Toggle( accessories == 1, "Horns" ) )
            accessories = 1;

        if ( GUILayout.Toggle( accessories == 2, "Iron crown" ) )
            accessories = 2;

        if ( GUILayout.Toggle( accessories == 3, "Piratical garb" ) )
            accessories = 3;

        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }

    public virtual void DoPupilStyleWindow()
    {
        GUILayout.Space(44);
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("You can change the pupil style for Yorick's eyes:", "BoldText");
        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        if ( GUILayout.Toggle( pupilStyle == 0, "Empty" ) )
            pupilStyle = 0;

        if ( GUILayout.Toggle( pupilStyle == 1, "Black" ) )
            pupilStyle = 1;

        if ( GUILayout.Toggle( pupilStyle == 2, "White" ) )
            pupilStyle = 2;

        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }

    public virtual void DoEyeColorWindow()
    {
        GUILayout.Space(44);
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Change the color of the eyes:", "BoldText");
        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        // Eight colors are split into two rows of four. Indices follow the same order in the eye,
        // fill light and highlight windows.
        if ( GUILayout.Toggle( eyeColor == 0, "Black" ) )
            eyeColor = 0;

        if ( GUILayout.Toggle( eyeColor == 1, "Red" ) )
            eyeColor = 1;
        
        if ( GUILayout.Toggle( eyeColor == 2, "Green" ) )
            eyeColor = 2;

        if ( GUILayout.Toggle( eyeColor == 3, "Blue" ) )
            eyeColor = 3;

        GUILayout.EndHorizontal();


        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        if ( GUILayout.Toggle( eyeColor == 4, "Magenta" ) )
            eyeColor = 4;

        if ( GUILayout.Toggle( eyeColor == 5, "Yellow" ) )
            eyeColor = 5;
        
        if ( GUILayout.Toggle( eyeColor == 6, "Cyan" ) )
            eyeColor = 6;

        if ( GUILayout.Toggle( eyeColor == 7, "White" ) )
            eyeColor = 7;

        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }

    public virtual void DoFillLightColorWindow()
    {
        GUILayout.Space(44);
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Change the color of the fill light:", "BoldText");
        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        if ( GUILayout.Toggle( fillLightColor == 0, "Black" ) )
            fillLightColor = 0;

        if ( GUILayout.Toggle( fillLightColor == 1, "Red" ) )
            fillLightColor = 1;
        
        if ( GUILayout.Toggle( fillLightColor == 2, "Green" ) )
            fillLightColor = 2;

        if ( GUILayout.Toggle( fillLightColor == 3, "Blue" ) )
            fillLightColor = 3;

        GUILayout.EndHorizontal();


        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        if ( GUILayout.Toggle( fillLightColor == 4, "Magenta" ) )
            fillLightColor = 4;

        if ( GUILayout.Toggle( fillLightColor == 5, "Yellow" ) )
            fillLightColor = 5;
        
        if ( GUILayout.Toggle( fillLightColor == 6, "Cyan" ) )
            fillLightColor = 6;

        if ( GUILayout.Toggle( fillLightColor == 7, "White" ) )
            fillLightColor = 7;

        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        GUILayout.Label("Intensity: ", "BoldText");
        GUILayout.Space(20);
        // Intensity sits under the color toggles and is saved along with them.
        fillLightIntensity = GUILayout.HorizontalSlider(fillLightIntensity, 0, 1);
        GUILayout.Space(40);
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }

    public virtual void DoFillLightPositionWindow()
    {
        GUILayout.Space(44);
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Change the position of the fill light:", "BoldText");
        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        // Options are drawn column by column, so each vertical group holds indices col, col + 3
        // and col + 6. For example, Right is row 1, column 2, so 1 * 3 + 2 = 5.
        GUILayout.BeginVertical();
        if ( GUILayout.Toggle( fillLightPosition == 0, "Top left" ) )
            fillLightPosition = 0;

        if ( GUILayout.Toggle( fillLightPosition == 3, "Left" ) )
            fillLightPosition = 3;

        if ( GUILayout.Toggle( fillLightPosition == 6, "Bottom left" ) )
            fillLightPosition = 6;
        GUILayout.EndVertical();

        GUILayout.BeginVertical();
        if ( GUILayout.Toggle( fillLightPosition == 1, "Top" ) )
            fillLightPosition = 1;

        if ( GUILayout.Toggle( fillLightPosition == 4, "Center" ) )
            fillLightPosition = 4;

        if ( GUILayout.Toggle( fillLightPosition == 7, "Bottom" ) )
            fillLightPosition = 7;
        GUILayout.EndVertical();

        GUILayout.BeginVertical();
        if ( GUILayout.Toggle( fillLightPosition == 2, "Top right" ) )
            fillLightPosition = 2;

        if ( GUILayout.Toggle( fillLightPosition == 5, "Right" ) )
            fillLightPosition = 5;

        if ( GUILayout.Toggle( fillLightPosition == 8, "Bottom right" ) )
            fillLightPosition = 8;
        GUILayout.EndVertical();

        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }

    public virtual void DoHighlightColorWindow()
    {
        GUILayout.Space(44);
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Change the color of the highlight light:", "BoldText");
        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        if ( GUILayout.Toggle( highlightColor == 0, "Black" ) )
            highlightColor = 0;

        if ( GUILayout.Toggle( highlightColor == 1, "Red" ) )
            highlightColor = 1;
        
        if ( GUILayout.Toggle( highlightColor == 2, "Green" ) )
            highlightColor = 2;

        if ( GUILayout.Toggle( highlightColor == 3, "Blue" ) )
            highlightColor = 3;

        GUILayout.EndHorizontal();


        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        if ( GUILayout.Toggle( highlightColor == 4, "Magenta" ) )
            highlightColor = 4;

        if ( GUILayout.Toggle( highlightColor == 5, "Yellow" ) )
            highlightColor = 5;
        
        if ( GUILayout.Toggle( highlightColor == 6, "Cyan" ) )
            highlightColor = 6;

        if ( GUILayout.Toggle( highlightColor == 7, "White" ) )
            highlightColor = 7;

        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        GUILayout.Label("Intensity: ", "BoldText");
        GUILayout.Space(20);
        highlightIntensity = GUILayout.HorizontalSlider(highlightIntensity, 0, 1);
        GUILayout.Space(40);
        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }

    public virtual void DoHighlightPositionWindow()
    {
        GUILayout.Space(44);
        GUILayout.BeginVertical();

        GUILayout.BeginHorizontal();
        GUILayout.Label("Change the position of the highlight light:", "BoldText");
        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;
        GUILayout.EndHorizontal();

        GUILayout.BeginHorizontal();
        GUILayout.Space(20);

        GUILayout.BeginVertical();
        // Same 3 by 3 numbering and column layout as the fill light position window.
        if ( GUILayout.Toggle( highlightPosition == 0, "Top left" ) )
            highlightPosition = 0;

        if ( GUILayout.Toggle( highlightPosition == 3, "Left" ) )
            highlightPosition = 3;

        if ( GUILayout.Toggle( highlightPosition == 6, "Bottom left" ) )
            highlightPosition = 6;
        GUILayout.EndVertical();

        GUILayout.BeginVertical();
        if ( GUILayout.Toggle( highlightPosition == 1, "Top" ) )
            highlightPosition = 1;

        if ( GUILayout.Toggle( highlightPosition == 4, "Center" ) )
            highlightPosition = 4;

        if ( GUILayout.Toggle( highlightPosition == 7, "Bottom" ) )
            highlightPosition = 7;
        GUILayout.EndVertical();

        GUILayout.BeginVertical();
        if ( GUILayout.Toggle( highlightPosition == 2, "Top right" ) )
            highlightPosition = 2;

        if ( GUILayout.Toggle( highlightPosition == 5, "Right" ) )
            highlightPosition = 5;

        if ( GUILayout.Toggle( highlightPosition == 8, "Bottom right" ) )
            highlightPosition = 8;
        GUILayout.EndVertical();

        GUILayout.EndHorizontal();

        GUILayout.EndVertical();
    }

    public virtual void DoFloatWindow()
    {
        GUILayout.Space(44);
        GUILayout.BeginVertical();
        GUILayout.Label("Yorick can hover spookily, or stay stationary.", "BoldText");
        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        // Unlike the index toggles, this one binds a bool directly: Toggle returns the flipped
        // state when clicked.
        floating = GUILayout.Toggle(floating, "Enable floating effect");
        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
    }

    public virtual void DoBackdropWindow()
    {
        GUILayout.Space(44);
        GUILayout.BeginVertical();
        GUILayout.Label("You can put spooky atmospheric effects behind Yorick.", "BoldText");
        GUILayout.BeginHorizontal();
        GUILayout.Space(20);
        if ( GUILayout.Toggle( spectralFire == 0, "None" ) )
            spectralFire = 0;

        if ( GUILayout.Toggle( spectralFire == 1, "Flames" ) )
            spectralFire = 1;

        if ( GUILayout.Toggle( spectralFire == 2, "Spectral fire" ) )
            spectralFire = 2;

        if (GUILayout.Button(" - OK - ", "ShortButton"))
            preferenceContext = CONTEXT_MAIN;

        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
    }

    public virtual void DoMainWindow(int windowID)
    {
        // The spikes are laid out first. FancyTop then draws at fixed window coordinates, and
        // since IMGUI paints in call order, its pieces land on top of the spike row.
        AddSpikes(mainWindowRect.width);
        FancyTop(mainWindowRect.width);
        GUILayout.Space(8);
        GUILayout.BeginVertical();
        GUILayout.Label("Preferences - Version " + version );
        GUILayout.Label("", "Divider");
        GUILayout.Label("Yorick may be customized in many ways.  Select the way in wish you which to customize:", "PlainText");
        GUILayout.Label("", "Divider");
        int selection;
        // Toolbar is passed -1 every frame, so no button stays highlighted. It returns the clicked
        // index only on the frame of the click and -1 otherwise. Each row therefore acts as a set
        // of plain buttons that switch to a subwindow.
        selection = GUILayout.Toolbar(-1, new string[] {"Floating", "Accessories", "Camera", "Background"});
        if (selection == 0)
            preferenceContext = CONTEXT_FLOAT;
        if (selection == 1)
            preferenceContext = CONTEXT_ACCESSORIES;
        if (selection == 2)
            preferenceContext = CONTEXT_CAMERA;
        if (selection == 3)
            preferenceContext = CONTEXT_BACKDROP;

        selection = GUILayout.Toolbar(-1, new string[] {"Highlight Color", "Highlight Position"});
        if (selection == 0)
            preferenceContext = CONTEXT_HIGHLIGHT_COLOR;
        if (selection == 1)
            preferenceContext = CONTEXT_HIGHLIGHT_POSITION;

        selection = GUILayout.Toolbar(-1, new string[] {"Fill Light Color", "Fill Light Position"});
        if (selection == 0)
            preferenceContext = CONTEXT_FILL_LIGHT_COLOR;
        if (selection == 1)
            preferenceContext = CONTEXT_FILL_LIGHT_POSITION;

        selection = GUILayout.Toolbar(-1, new string[] {"Eye Color", "Pupil Style"});
        if (selection == 0)
            preferenceContext = CONTEXT_EYE_COLOR;
        if (selection == 1)
            preferenceContext = CONTEXT_PUPIL_STYLE;

        GUILayout.Label("", "Divider");
        GUILayout.BeginHorizontal();
        // 610 * 3 / 5 = 366 units of space push the Quit and Done buttons toward the right edge.
        GUILayout.Space(mainWindowWidth * 3 / 5);
        int quitButton = 0;
        int doneButton = 1;
        selection = GUILayout.Toolbar(-1, new string[] {"Quit", "Done"});
        // Application.Quit has no effect while running in the Unity editor; it only closes a built
        // player.
        if (selection == quitButton)
            Application.Quit();
        if (selection == doneButton) {
            // Done is the main window's way to close the menu, mirroring an Escape press from
            // CONTEXT_MAIN: hide, hide the cursor, save.
            preferenceContext = CONTEXT_HIDDEN;
            Cursor.visible = false;
            savePrefs();
        }
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
    }

    public virtual void  AddSpikes(float winX)
    {
        // Fits as many middle segments as remain after subtracting 152 from the width. For the
        // 610-wide main window, Floor(458) / 22 = 20.8, which the int cast truncates to 20. Widths
        // under 152 give a negative count, so no middle segments are drawn.
        int numSpikes = (int)(Mathf.Floor(winX - 152) / 22);
        GUILayout.BeginHorizontal();
        GUILayout.Label("", "SpikeLeft");
        for (int i = 0; i < numSpikes; i++)
            GUILayout.Label("", "SpikeMid");
        GUILayout.Label("", "SpikeRight");
        GUILayout.EndHorizontal();
    }

    public virtual void  FancyTop(float topX)
    {

        //--- Get the computed box positions
        
        float posLeaf = topX / 2 - 64;
        // Offsets are taken from the horizontal center. For topX = 610 the center is 305, so leaf
        // is at 241, frame at 278 and skull at 285. The skull is drawn last, so it sits above the
        // frame and leaf.
        float posFrame = topX / 2 - 27;
        float posSkull = topX / 2 - 20;
        
        GUI.Label(new Rect(posLeaf, 18, 0, 0), "", "GoldLeaf");
        GUI.Label(new Rect(posFrame, 3, 0, 0), "", "IconFrame");
        GUI.Label(new Rect(posSkull, 12, 0, 0), "", "Skull");
    }

    public virtual void  DeathBadge(float x, float y)
    {

        //--- Get the computed box positions
        
        float ribbonLeft = x;
        // Pieces are offset from (x, y) and drawn ribbon, frame, then skull, so the skull is on
        // top. For x = 100 and y = 50 the ribbon is at (100, 72), the frame at (103, 50) and the
        // skull at (110, 59).
        float frameLeft = x+3;
        float skullLeft = x+10;
        float ribbonTop = y+22;
        float frameTop = y;
        float skullTop = y+9;
        
        GUI.Label(new Rect(ribbonLeft, ribbonTop, 0, 0), "", "RibbonRed");
        GUI.Label(new Rect(frameLeft, frameTop, 0, 0), "", "IconFrame");
        GUI.Label(new Rect(skullLeft, skullTop, 0, 0), "", "Skull");
    }
}
