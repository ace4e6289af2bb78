/*
 * A static flag records whether a key has been accepted; Awake loads it from the key saved in
 * PlayerPrefs and checks it with checkKey. While showing is true and the flag is unset, OnGUI
 * draws the registration window. That window re-validates the typed text on every GUI pass to pick
 * its label and button caption. Pressing its first button sets showing to false and calls
 * tryRegister, which saves a valid key and sets the flag. Without a valid key, every later GUI
 * pass draws a pulsing DEMO watermark instead.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;

[Serializable]
public class YorickRegister : MonoBehaviour
{
	public GUISkin mySkin;
	[NonSerialized]
	public static bool isRegistered;
	private bool showing = true;
	private string entryKey = string.Empty;
	public GUIStyle watermarkStyle;
	
	public new virtual void Awake()
	{
		if (!PlayerPrefs.HasKey("registrationKey")) return;
		string key = PlayerPrefs.GetString("registrationKey");
		if (checkKey(key)) isRegistered = true;
	}
	
	public virtual bool checkKey(string key)
	{
		// Padding with sixteen spaces makes the substring and index reads up to position 15 valid
		// on short input. A short key then fails the prefix, dash or number test instead of
		// throwing.
		key += "                ";
		if (key.Substring(0, 4).ToLower().Equals("yor-") == false) return false;
		if (key[11] != "-"[0]) return false;

		int val = 0;
		// The key is valid when the four characters after the second dash parse to a weighted sum
		// of the seven characters between the dashes. Each character code is multiplied by its
		// position minus three (1 to 7) and by 773, and the total is reduced mod 10000.
		for (int foo = 4; foo <= 10; foo++)
		{
			char nextChar = key[foo];
			int charVal = Convert.ToInt32(nextChar);
			val += charVal * (foo - 3) * 773;
		}

		val %= 10000;

		string checkString = key.Substring(12, 4);
		int checkValue;
		try
		{
			checkValue = UnityBuiltins.parseInt(checkString);
		}
		catch (Exception)
		{
			return false;
		}
		if (checkValue != val) return false;
		
		return true;
	}
	
	/// <summary>
	/// Only a key that passes checkKey is written and saved, so Awake can restore the flag on later
	/// runs.
	/// </summary>
	public virtual void tryRegister(string theKey)
	{
		if (!checkKey(theKey)) return;
		PlayerPrefs.SetString("registrationKey", theKey);
		PlayerPrefs.Save();
		isRegistered = true;
	}
	
	public virtual void DoRegistrationWindow(int windowID)
	{
		GUILayout.Space(8);
		GUILayout.BeginVertical();
		GUILayout.Label("Registering Yorick");
		GUILayout.Label("This is an unregistered version of Yorick.  Enter your registration key below to remove the watermark.", "LightText");
		GUILayout.Space(16);
		entryKey = GUILayout.TextField(entryKey);
		bool keyOK = checkKey(entryKey);
		if (keyOK) GUILayout.Label("Thank you for registering!", "LegendaryText"); else GUILayout.Label("Sample key: YOR-aBcdefg-1234", "LightText");
		GUILayout.Space(8);
		GUILayout.BeginHorizontal();
		if (GUILayout.Button("-     " + (!keyOK ? "Demo" : "Register") + "     -", "Button"))
		{
			showing = false;
			tryRegister(entryKey);
			Cursor.visible = false;
		}
		
		if (GUILayout.Button("-     Buy     -", "Button")) Application.OpenURL("http://www.puppet-shop.example");
		GUILayout.EndHorizontal();
		GUILayout.EndVertical();
	}
	
	public new virtual void OnGUI()
	{
		if (!showing && !isRegistered)
		{
			// The alpha follows a sine wave between 0 and 0.5, so the watermark fades in and out
			// over about 25 seconds (2π / 0.25).
			float val = Mathf.Sin(Time.realtimeSinceStartup * 0.25f) * 0.25f + 0.25f;
			Color tempColor = watermarkStyle.normal.textColor;
			tempColor.a = val;
			watermarkStyle.normal.textColor = tempColor;
			GUI.Label(new Rect(Screen.width / 2 - 300, Screen.height / 2 - 100, 600, 200), "DEMO", watermarkStyle);
		}
		else
		{
			if (showing == false) return;
			if (isRegistered) return;
			Cursor.visible = true;
			GUI.skin = mySkin;
			GUI.Window(99, new Rect(Screen.width / 2 - 375, 10, 350, 310), DoRegistrationWindow, string.Empty);
			GUI.BeginGroup(new Rect(0, 0, 100, 100));
			GUI.EndGroup();
		}
	}
	
	public new virtual void Main()
	{
	}
}
