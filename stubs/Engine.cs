// A stand-in for the game engine's time, input, settings and application services, written for this project's scripts; not the engine's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 in this stub, unlike the engine, which reports the real window
		/// size.
		/// </summary>
		public static int width => Size("width", 1024);
		public static int height => Size("height", 768);

		// As in the engine, a component's constructor or field initializer may not ask for the screen size.
		static int Size(string name, int value) => Player.constructing ? throw new UnityException("get_" + name + " is not allowed to be called from a MonoBehaviour constructor, call it in Awake or Start instead.") : value;
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message)
		{
		}
	}

	public enum KeyCode
	{
		Escape, Space, Return, Slash, Question, Backslash, S, D, F,
		LeftShift, LeftArrow, RightArrow, UpArrow, DownArrow, Mouse0
	}

	public enum TouchPhase
	{
		Began, Moved, Stationary, Ended, Canceled
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Player.held.Contains(key);

		public static bool GetKeyDown(KeyCode key) => Player.down.Contains(key);

		public static bool GetKeyDown(string name) => GetKeyDown(Enum.Parse<KeyCode>(name, true));

		public static bool GetMouseButton(int button) => GetKey(KeyCode.Mouse0 + button);

		public static Touch[] touches => Player.touches;
	}

	// One plain text file a program, a key and its value a line, in the user's home.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string file => Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".config", "unity3d", Player.program, "prefs");

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(file))
					{
						foreach (var line in File.ReadAllLines(file))
						{
							var parts = line.Split('\t', 2);
							values[parts[0]] = parts[1];
						}
					}
				}
				return values;
			}
		}

		// A new run reads the file again.
		internal static void Forget() => values = null;

		public static bool HasKey(string key) => Values.ContainsKey(key);

		public static int GetInt(string key) => int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) ? n : 0;

		public static float GetFloat(string key) => float.TryParse(GetString(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : 0;

		public static string GetString(string key) => Values.TryGetValue(key, out var s) ? s : "";

		public static void SetInt(string key, int value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);

		public static void SetFloat(string key, float value) => Values[key] = value.ToString(CultureInfo.InvariantCulture);

		public static void SetString(string key, string value) => Values[key] = value;

		public static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllLines(file, Values.Select(pair => pair.Key + "\t" + pair.Value));
		}
	}

	public static class Resources
	{
		// Files in a Resources folder beside the program: .mat gives a material, .guiskin a skin.
		public static Object Load(string path)
		{
			var full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			var folder = Path.GetDirectoryName(full);
			var stem = Path.GetFileName(full);
			if (!Directory.Exists(folder)) return null;
			foreach (var found in Directory.GetFiles(folder, stem + ".*"))
			{
				if (Path.GetExtension(found) == ".mat") return new Material { name = stem };
				if (Path.GetExtension(found) == ".guiskin") return new GUISkin { name = stem };
			}
			return null;
		}
	}

	public static class Application
	{
		// The level is loaded at the start of the next frame.
		public static void LoadLevel(string name)
		{
			Player.Print("LoadLevel " + name);
			Player.level = name;
		}

		public static void Quit()
		{
			Player.Print("Quit");
			// Here Quit only prints and sets Player.quit, which ends Main's input loop before the
			// next line; the engine closes the application.
			Player.quit = true;
		}

		/// <summary>
		/// Only prints the address here, unlike the engine, which opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) => Player.Print("OpenURL " + url);
	}

	public static class Cursor
	{
		internal static bool shown = true;

		public static bool visible
		{
			get => shown;
			set
			{
				if (value != shown) Player.Print(value ? "cursor shown" : "cursor hidden");
				shown = value;
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) => Player.Print(message + "");
	}
}
