// A stand-in for the game engine's player loop, written for this project's scripts; not the engine's code.
// It holds what the host program needs beside the engine's own members: the scenes, the objects, the input and the frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Time here moves by exactly 0.02 seconds a frame, whatever time really passes, unlike Unity,
	/// where time, realtimeSinceStartup and deltaTime follow the clock.
	/// </summary>
	public static class Player
	{
		public const float frameTime = 0.02f;

		// Names the preferences file.
		public static string program;

		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		public static Touch[] touches = new Touch[0];
		public static TextWriter output = Console.Out;
		public static bool quit;

		internal static string level;
		internal static bool constructing;
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<Object> destroys = new List<Object>();

		static readonly Dictionary<(System.Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static int frames;
		static int levelFrames;

		public static List<string> screen => GUI.lines;

		// A new run of the program, from its first scene.
		public static void Start(string name, string scene)
		{
			program = name;
			PlayerPrefs.Forget();
			Clear();
			held.Clear();
			down.Clear();
			touches = new Touch[0];
			quit = false;
			frames = 0;
			Cursor.shown = true;
			GUI.lines = new List<string>();
			GUI.click = GUI.typed = null;
			GUI.slide = 0;
			level = scene;
		}

		public static void Print(string line) => output.WriteLine(line);

		public static void Press(KeyCode key)
		{
			var wasHeld = !held.Add(key);
			down.Add(key);
			Frame();
			if (!wasHeld) held.Remove(key);
		}

		public static void Hold(KeyCode key)
		{
			held.Add(key);
			down.Add(key);
			Frame();
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
			Frame();
		}

		public static void Click(string text)
		{
			GUI.click = text;
			Frame();
			if (GUI.click != null) Print("nothing to click: " + text);
			GUI.click = null;
		}

		public static void Type(string text)
		{
			GUI.typed = text;
			Frame();
			GUI.typed = null;
		}

		public static void Slide(int slider, float value)
		{
			GUI.slide = slider;
			GUI.slideValue = value;
			Frame();
			if (GUI.slide != 0) Print("nothing to click: slider " + slider);
			GUI.slide = 0;
		}

		public static void Wait(float seconds)
		{
			for (var i = 0; i < Math.Round(seconds / frameTime) && !quit; i++) Frame();
		}

		static void Clear()
		{
			foreach (var o in objects) o.destroyed = true;
			objects.Clear();
			invokes.Clear();
			destroys.Clear();
		}

		public static void Frame()
		{
			if (level != null)
			{
				var name = level;
				level = null;
				Clear();
				levelFrames = 0;
				scenes[name]();
			}
			frames++;
			levelFrames++;
			Time.time = Time.realtimeSinceStartup = frames * frameTime;
			Time.timeSinceLevelLoad = levelFrames * frameTime;
			Time.deltaTime = frameTime;

			// Awake runs here at the start of the first frame an object is seen, only for enabled
			// behaviours and just before Start, unlike Unity, which calls Awake as soon as the
			// object is created or loaded, even for a disabled behaviour.
			var fresh = Behaviours(b => !b.awoken).ToList();
			foreach (var b in fresh)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			foreach (var b in fresh)
			{
				b.started = true;
				Send(b, "Start");
			}
			Send("Update");
			Send("LateUpdate");
			GUI.Begin();
			Send("OnGUI");

			foreach (var call in invokes.Where(i => i.time <= Time.time + frameTime / 2).ToList())
			{
				invokes.Remove(call);
				if (call.target) Send(call.target, call.method);
			}
			foreach (var o in destroys.ToList()) Destroy(o);
			destroys.Clear();
			down.Clear();
		}

		static IEnumerable<MonoBehaviour> Behaviours(Func<MonoBehaviour, bool> which) =>
			objects.Where(o => o.active).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled && which(b));

		static void Send(string message)
		{
			foreach (var b in Behaviours(b => b.started).ToList())
			{
				if (b) Send(b, message);
			}
		}

		// Message methods are found by name, public or not; an error in one is printed and the frame goes on.
		static void Send(MonoBehaviour target, string message)
		{
			var key = (target.GetType(), message);
			if (!messages.TryGetValue(key, out var method))
			{
				method = messages[key] = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			}
			try
			{
				method?.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				Print(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		static void Destroy(Object o)
		{
			if (o is GameObject g)
			{
				foreach (var child in g.transform.children.ToList()) Destroy(child.gameObject);
				g.transform.parent = null;
				objects.Remove(g);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
			}
			o.destroyed = true;
		}
	}
}
