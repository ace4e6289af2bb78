/*
 * Checks registration keys, stores an accepted key in PlayerPrefs and shows a registration window
 * until a key is accepted. Awake re-checks any saved key at start-up. OnGUI draws the window, and
 * the window validates the text as it is typed. Both the Register and Demo buttons call
 * tryRegister and then load the main scene. The static isRegistered flag is shared with other
 * scripts that skip or remove the demo watermark.
 */
using UnityEngine;

public class FrostyRegister : MonoBehaviour {

    public GUISkin mySkin;
    [System.NonSerialized]
    public static bool isRegistered;
    bool showing = true;

    private string entryKey = "";

    // Use this for initialization
    public void Awake () {
        if (!PlayerPrefs.HasKey ("registrationKey")) return;
        string key = PlayerPrefs.GetString ("registrationKey");
        if (checkKey (key)) isRegistered= true;
    }

    public bool checkKey (string key) {
        // The 16 spaces of padding mean that even an empty key reaches indices 0 to 15, so
        // Substring and the indexer never go out of range. A short key then fails the prefix,
        // hyphen or number checks instead.
        key += "                "; // so we can check some trailing characters safely
        var token = key.Substring(0,4);
        if (token.ToLower()!="fro-") return false; // FRO prefix
        // Expected layout: a four-character prefix matched without regard to case, seven free
        // characters at indices 4 to 10, a hyphen at 11 and a four-digit check number at 12 to 15.
        if (key[11] != "-"[0]) return false; // hyphen in the middle

        // heart of the algorithm
        var x = 0;
        // Each of the seven characters is weighted by its position (1 to 7) times 599. For
        // example, 'a' (97) at index 4 adds 97*1*599 = 58103. The largest weight sum is 28*599 =
        // 16772, so even a char value of 65535 keeps the total within int range.
        for (var i=4; i<=10; i++) {
            var c = key[i];
            var b = System.Convert.ToInt32(c);
            x += b*(i-3)*599;
        }
        // The sum is never negative, so x lies between 0 and 9999 and must equal the parsed check
        // field.
        x %= 10000;

        // checkNumber
        var chk = key.Substring(12,4);
        int chkNum;
         try {
            // Padding spaces make this parse fail, so a key without four check characters is
            // rejected here.
            chkNum = int.Parse(chk);
        } catch (System.Exception) {
            return false; // parsing failed
        }

        if (chkNum == x)    return true; // the check numbers match up
                            return false; // check numbers don't match
    }

    public void tryRegister (object theKey) {
    
        // The key is concatenated with an empty string to turn the object into text, and a null
        // key becomes an empty string. It is stored and saved only when the check passes.
        if (checkKey ("" + theKey)) {
            PlayerPrefs.SetString ("registrationKey", "" + theKey);
            isRegistered = true;
            PlayerPrefs.Save ();
        }
    }

    public void DoRegistrationWindow (int windowID) {
                    GUILayout.Space (8);
                    GUILayout.BeginVertical();
                        GUILayout.Label ("Registering Frosty");
                        GUILayout.Label ("This is an unregistered version of Frosty.  Enter your registration key below to remove the watermark, or press \"Demo\" to try the puppet out.", "LightText");

                        GUILayout.Space (16);

                        entryKey = GUILayout.TextField (entryKey);

                        var registeredKey = checkKey (entryKey);

                        if (registeredKey) GUILayout.Label ("Thank you for registering!", "LegendaryText");
                        else GUILayout.Label ("Sample key: FRO-abcdefg-1234", "LightText");

                        GUILayout.Space (8);

                        GUILayout.BeginHorizontal();
                            if (GUILayout.Button ("-     Buy     -", "Button")) {
                                Application.OpenURL("http://www.puppetshop.example");
                            }
                            // The label reads Register when the typed key is valid and Demo
                            // otherwise. In both cases tryRegister changes nothing for an invalid
                            // key, so Demo loads the main scene still unregistered.
                            if (GUILayout.Button("-     " + (registeredKey ? "Register" : "Demo") + "     -", "Button")) {
                                tryRegister(entryKey);
                                Cursor.visible=false;
                                Application.LoadLevel ("Frosty");
                            }
                        GUILayout.EndHorizontal();
                        GUILayout.Space (8);
                     GUILayout.EndVertical();
    }

    public void OnGUI() {

        // Fades the GUI in over half a second after the scene loads; for example, at 0.25 s alpha
        // is 0.5.
        var alpha = Mathf.Min (1, Time.timeSinceLevelLoad * 2);
        var col = GUI.color;
        col.a = alpha;
	    GUI.color = col;


        if (isRegistered) {
            // Once a key is accepted, the next GUI pass leaves for the main scene instead of
            // drawing the window.
            Application.LoadLevel ("Frosty");
        } else {
            Cursor.visible = true;
            GUI.skin = mySkin;
        
            // A 400 by 350 window centred on the screen; on a 1280 by 720 screen it starts at
            // (440, 185).
            var windowRect3 = new Rect (Screen.width/2 - 200, Screen.height/2 - 175 , 400, 350);
        
            GUI.Window (99, windowRect3, DoRegistrationWindow, ""); 

            GUI.BeginGroup(new Rect(0,0,100,100));
            GUI.EndGroup();
        }
    }
}
