/*
 * A demo watermark is gated behind a registration key. Awake restores a key saved in PlayerPrefs
 * and sets the static isRegistered flag if checkKey accepts it. Until then OnGUI shows a
 * registration window, and once the user dismisses it without a valid key, a pulsing DEMO label.
 * tryRegister stores only keys that pass checkKey, and because isRegistered is static it is shared
 * by every instance for the life of the process.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class MMRegister : MonoBehaviour
{
	public GUISkin mySkin;
	[System.NonSerialized]
	public static bool isRegistered = false;
	/// <summary>
	/// True while the registration window is up; its button clears it, after which the watermark
	/// shows unless registered.
	/// </summary>
	bool showing = true;
	System.String entryKey = System.String.Empty;
	public GUIStyle watermarkStyle;

	public virtual void Awake()
	{
		if (!PlayerPrefs.HasKey("registrationKey"))
			return;

		var key = PlayerPrefs.GetString("registrationKey");

		if (checkKey(key))
		{
			MMRegister.isRegistered = true;
		}
	}

	public virtual bool checkKey(string key)
	{
		// Sixteen spaces are appended so the fixed-position reads below never run past the end; an
		// empty or short key then fails on the prefix or dash test instead.
		key += "                ";

		if (!key.Substring(0, 4).ToLower().Equals("mr2-"))
			return false;

		if (key[11] != "-"[0])
			return false;

		var theSum = 0;

		// Characters 4 to 10 each add their character code times a weight of 1 to 7 times 1773, so
		// an 'a' (97) at index 4 adds 97 * 1 * 1773 = 171981; only the last four digits of the sum
		// are kept.
		for (var i = 4; i <= 10; i++)
		{
			var theChar = key[i];
			var theCharValue = System.Convert.ToInt32(theChar);
			theSum += theCharValue * (i - 3) * 1773;
		}

		theSum %= 10000;
		var trailer = key.Substring(12, 4);

		object _theSum1 = null;

		try
		{
			// A trailer that makes parseInt throw rejects the key rather than propagating.
			_theSum1 = UnityBuiltins.parseInt(trailer);
		}
		catch (System.Exception)
		{
			return false;
		}

		if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_theSum1, theSum))
		{
			return false;
		}

		return true;
	}

	public virtual void tryRegister(object theKey)
	{
		if (!(this.checkKey((string)Boo.Lang.Runtime.RuntimeServices.Coerce(theKey, typeof(string)))))
			return;

		PlayerPrefs.SetString("registrationKey", (string)Boo.Lang.Runtime.RuntimeServices.Coerce(theKey, typeof(string)));
		MMRegister.isRegistered = true;
		PlayerPrefs.Save();
	}

	/// <summary>
	/// GUI.Window calls this on every OnGUI pass, so the key is re-checked as the user types and
	/// the label and button caption follow it.
	/// </summary>
	public virtual void DoRegistrationWindow(int windowID)
	{
		GUILayout.Space(8f);
		GUILayout.BeginVertical();
		GUILayout.Label("Registering Mirror Mirror");
		GUILayout.Label("This is an unregistered version of Mirror Mirror.  Enter your registration key below to remove the watermark.", "LightText");
		GUILayout.Space(16f);

		entryKey = GUILayout.TextField(entryKey);

		var isValidKey = checkKey(entryKey);

		if (isValidKey)
		{
			GUILayout.Label("Thank you for registering!", "LegendaryText");
		}
		else
		{
			GUILayout.Label("Sample key: MR2-abcdefg-1234", "LightText");
		}

		GUILayout.Space(8f);
		GUILayout.BeginHorizontal();

		// One button either registers or dismisses into demo mode; tryRegister persists the key
		// only if it passes.
		if (GUILayout.Button("-     " + (isValidKey ? "Register" : "Demo") + "     -", "Button"))
		{
			this.showing = false;
			this.tryRegister(this.entryKey);
			Cursor.visible = false;
		}

		if (GUILayout.Button("-     Buy     -", "Button"))
		{
			Application.OpenURL("http://www.puppetshop.example");
		}

		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void OnGUI()
	{
		if (!showing && !MMRegister.isRegistered)
		{
			// Alpha swings between 0 and 0.5 with a period of 8π, about 25 seconds of real time,
			// independent of time scale.
			var alphaVal = Mathf.Sin(((float)(Time.realtimeSinceStartup * 0.25f))) * 0.25f + 0.25f;

			var tempColor = watermarkStyle.normal.textColor;
			tempColor.a = alphaVal;
			watermarkStyle.normal.textColor = tempColor;

			GUI.Label(new Rect((float)((Screen.width / 2) - 300), (float)((Screen.height / 2) - 100), (float)600, (float)200), "DEMO", watermarkStyle);
		}
		else if (showing && !MMRegister.isRegistered)
		{
			Cursor.visible = true;
			GUI.skin = mySkin;
			GUI.Window(99, new Rect((float)((Screen.width / 2) - 375), (float)10, (float)350, (float)310), ((GUI.WindowFunction)this.DoRegistrationWindow), System.String.Empty);
			GUI.BeginGroup(new Rect((float)0, (float)0, (float)100, (float)100));
			GUI.EndGroup();
		}
	}
}
