// A stand-in for the game engine's immediate-mode GUI, written for this project's scripts; not the engine's code.
// Each control drawn is a line of the frame's screen; a pending click, typed text or slide is given to the matching control.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class GUISkin : Object
	{
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUILayoutOption
	{
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static Color color = Color.white;
		public static GUISkin skin;
		public static Matrix4x4 matrix;

		internal static List<string> lines = new List<string>();
		internal static string click;
		internal static string typed;
		internal static int slide;
		internal static float slideValue;
		static int sliders;

		internal static void Begin()
		{
			color = Color.white;
			skin = null;
			lines = new List<string>();
			sliders = 0;
		}

		internal static void Add(string line) => lines.Add(line);

		internal static string Number(float f) => f.ToString("0.###", CultureInfo.InvariantCulture);

		// A click goes to the first control whose text, trimmed of spaces and dashes, is the clicked text.
		internal static bool Clicked(string text)
		{
			if (click == null || text.Trim(' ', '-') != click) return false;
			click = null;
			return true;
		}

		internal static int NextSlider() => ++sliders;

		/// <summary>
		/// The given rect comes back unchanged, whereas the engine returns the window's rect after
		/// any drag.
		/// </summary>
		public static Rect Window(int id, Rect rect, WindowFunction function, string text)
		{
			Add("window " + id);
			function(id);
			return rect;
		}

		public static void Label(Rect position, string text) => GUILayout.Label(text.Replace('\n', ' ').TrimEnd());

		public static void Label(Rect position, string text, string style) => GUILayout.Label(text, style);

		public static void Label(Rect position, string text, GUIStyle style) => Add("label " + text + " alpha " + Number(style.normal.textColor.a));

		public static void DrawTexture(Rect position, Texture2D image) => Add("texture alpha " + Number(color.a));

		public static void DragWindow(Rect position)
		{
		}

		public static void BeginGroup(Rect position)
		{
		}

		public static void EndGroup()
		{
		}
	}

	public static class GUILayout
	{
		public static Rect Window(int id, Rect rect, GUI.WindowFunction function, string text) => GUI.Window(id, rect, function, text);

		public static void Label(string text, params GUILayoutOption[] options) => GUI.Add("label " + text);

		// Ornaments have no text and show their style name.
		public static void Label(string text, string style, params GUILayoutOption[] options) => GUI.Add("label " + (text == "" ? "(" + style + ")" : text));

		public static bool Button(string text, string style, params GUILayoutOption[] options)
		{
			GUI.Add("button " + text.Trim(' ', '-'));
			return GUI.Clicked(text);
		}

		public static bool Toggle(bool value, string text, params GUILayoutOption[] options)
		{
			GUI.Add("toggle " + (value ? "[x] " : "[ ] ") + text);
			return GUI.Clicked(text) ? !value : value;
		}

		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options)
		{
			GUI.Add("toolbar " + string.Join(" | ", texts));
			for (var i = 0; i < texts.Length; i++)
			{
				if (GUI.Clicked(texts[i])) return i;
			}
			return selected;
		}

		public static string TextField(string text, params GUILayoutOption[] options)
		{
			if (GUI.typed != null) text = GUI.typed;
			GUI.typed = null;
			GUI.Add("field " + text);
			return text;
		}

		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
		{
			var n = GUI.NextSlider();
			if (n == GUI.slide)
			{
				value = GUI.slideValue;
				GUI.slide = 0;
			}
			GUI.Add("slider " + n + " " + GUI.Number(value));
			return value;
		}

		/// <summary>
		/// This and the other layout calls do nothing here, so spacing, grouping and rows play no
		/// part in what is listed, unlike in the engine.
		/// </summary>
		public static void Space(float pixels)
		{
		}

		public static void FlexibleSpace()
		{
		}

		public static void BeginHorizontal(params GUILayoutOption[] options)
		{
		}

		public static void EndHorizontal()
		{
		}

		public static void BeginVertical(params GUILayoutOption[] options)
		{
		}

		public static void EndVertical()
		{
		}
	}
}
