/*
 * Gates entry to the "Gordo" scene on a registration key. Awake checks a key stored in PlayerPrefs
 * and sets the static isRegistered flag, which OnGUI reads each frame to load the scene at once.
 * Otherwise OnGUI fades in a centred window drawn by DoRegistrationWindow, which validates the
 * typed key live. Its button calls tryRegister, which stores and flags only valid keys, and then
 * loads the scene either way, so an invalid entry goes in unregistered.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GordoRegister : MonoBehaviour
{
	public GUISkin mySkin;

	[NonSerialized]
	public static bool isRegistered;

	private bool showing;

	private string entryKey;

	public GordoRegister()
	{
		showing = true;
		entryKey = String.Empty;
	}

	public virtual void Awake()
	{
		if (!PlayerPrefs.HasKey("registrationKey")) return;
		String value = PlayerPrefs.GetString("registrationKey");
		if (checkKey(value))
		{
			isRegistered = true;
		}
	}

	public virtual bool checkKey(String key)
	{
		// Padding with sixteen spaces keeps the fixed-position reads below in range for short or
		// empty input, so a short key fails the checks instead of throwing.
		key = RuntimeServices.op_Addition(key, "                ");
		String left = key.Substring(0, 4);
		if (!left.ToLower().Equals("gor-"))
		{
			return false;
		}
		else if (key[11] != "-"[0])
		{
			return false;
		}
		else
		{
			int serial = 0;
			// Sums the character codes at positions 4 to 10, each weighted by its place 1 to 7 and
			// by 673, and the next step keeps only the last four decimal digits.
			for (int i = 4; i <= 10; i++)
			{
				char ch = key[i];
				int code = Convert.ToInt32(ch);
				serial += code * (i - 3) * 673;
			}
			serial %= 10000;
			// The four characters after the second dash must parse to that number, and a parse
			// exception counts as a failed check.
			String strOrig = key.Substring(12, 4);
			object parsed = null;
			try
			{
				parsed = UnityBuiltins.parseInt(strOrig);
			}
			catch (Exception)
			{
				return false;
			}
			if (!RuntimeServices.EqualityOperator(parsed, serial))
			{
				return false;
			}
			return true;
		}
	}

	public virtual void tryRegister(object theKey)
	{
		if (!checkKey((String) RuntimeServices.Coerce(theKey, typeof (String)))) return;
		PlayerPrefs.SetString("registrationKey", (String) RuntimeServices.Coerce(theKey, typeof (String)));
		isRegistered = true;
		PlayerPrefs.Save();
	}

	public virtual void DoRegistrationWindow(int windowID)
	{
		GUILayout.Space(8);
		GUILayout.BeginVertical();
		GUILayout.Label("Registering Gordo");
		GUILayout.Label("This is an unregistered version of Gordo.  Enter your registration key below to remove the watermark, or press \"Demo\" to try the puppet out.", "LightText");
		GUILayout.Space(16);
		entryKey = GUILayout.TextField(entryKey);
		bool keyValid = checkKey(entryKey);
		if (keyValid) GUILayout.Label("Thank you for registering!", "LegendaryText"); else GUILayout.Label("Sample key: GOR-abcdefg-1234", "LightText");
		GUILayout.Space(8);
		GUILayout.BeginHorizontal();
		if (GUILayout.Button("-     Buy     -", "Button")) Application.OpenURL("http://www.puppet-shop.example");
		if (GUILayout.Button(RuntimeServices.op_Addition(RuntimeServices.op_Addition("-     ", keyValid ? "Register" : "Demo"), "     -"), "Button"))
		{
			tryRegister(entryKey);
			Cursor.visible = false;
			Application.LoadLevel("Gordo");
		}
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}

	public virtual void OnGUI()
	{
		// Alpha rises from 0 to 1 over the first half second after the level loads, which fades
		// the window in.
		float alpha = Mathf.Min(1f, Time.timeSinceLevelLoad * 2);
		var newTint = GUI.color;
		Color tmp;
		float alf;
		tmp = newTint;
		alf = alpha;
		tmp.a = alf;
		GUI.color = tmp;
		if (isRegistered)
		{
			Application.LoadLevel("Gordo");
		}
		else
		{
			Cursor.visible = true;
			GUI.skin = mySkin;
			Rect windowRect = new Rect((float) (Screen.width / 2 - 175), (float) (Screen.height / 2 - 155), (float) 350, (float) 310);
			GUI.Window(99, windowRect, DoRegistrationWindow, String.Empty);
			GUI.BeginGroup(new Rect((float) 0, (float) 0, (float) 100, (float) 100));
			GUI.EndGroup();
		}
	}
}
