/*
 * Starts the program named by the first argument at its first scene from Scenes.firstScenes. It
 * then hands Run one line of standard input at a time until input ends, a line reads quit or
 * Player.quit is set. Run turns each line into a Player call, and PrintScene lists every object in
 * Player.objects with its path, transform, light, renderers and mesh.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Starts a program at its first scene and plays it from commands typed one a line.
public static class Program
{
	public static void Main(string[] args)
	{
		Start(args[0]);
		string line;
		// Player.quit is tested before reading, so a command that sets it ends the loop without
		// waiting for another line.
		while (!Player.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Run(line);
		}
	}

	public static void Start(string program)
	{
		Scenes.Register();
		Player.Start(program, Scenes.firstScenes[program]);
		Player.Frame();
	}

	public static void Run(string line)
	{
		// Splits only once: "type hello world" gives the command type and the argument "hello
		// world".
		var words = line.Trim().Split(' ', 2);
		var argument = words.Length > 1 ? words[1].Trim() : "";
		try
		{
			switch (words[0])
			{
				case "press": Player.Press(Key(argument)); break;
				case "hold": Player.Hold(Key(argument)); break;
				case "release": Player.Release(Key(argument)); break;
				case "click": Player.Click(argument); break;
				case "type": Player.Type(argument); break;
				case "slide":
					var slide = argument.Split(' ');
					Player.Slide(int.Parse(slide[0]), Number(slide[1]));
					break;
				case "wait": Player.Wait(Number(argument)); break;
				case "gui": Player.screen.ForEach(Player.Print); break;
				case "scene": PrintScene(); break;
				case "": break;
				default: Player.Print("unknown command: " + line); break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			Player.Print("cannot read: " + line);
		}
	}

	static KeyCode Key(string name) => Enum.Parse<KeyCode>(name, true);

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	static void PrintScene()
	{
		foreach (var o in Player.objects)
		{
			var t = o.transform;
			var line = Path(t) + (o.active ? "" : " inactive") + " at " + t.localPosition + " rot " + t.localEulerAngles;
			if (t.localScale.x != 1 || t.localScale.y != 1 || t.localScale.z != 1) line += " scale " + t.localScale;
			var light = o.GetComponent<Light>();
			if (light != null) line += "; light " + light.color + " intensity " + light.intensity.ToString("0.###", CultureInfo.InvariantCulture);
			// ParticleRenderer derives from Renderer, so GetComponent<Renderer> may return the
			// particle renderer itself; Distinct keeps that one from printing twice.
			foreach (var renderer in new[] { o.GetComponent<Renderer>(), o.GetComponent<ParticleRenderer>() }.Distinct())
			{
				if (renderer == null) continue;
				var kind = renderer is ParticleRenderer ? "particles " : "renderer ";
				var materials = renderer.materials.Select(m => m == null ? "none" : m.name + " " + m.color);
				line += "; " + kind + (renderer.enabled ? "on " : "off ") + string.Join(", ", materials);
			}
			var filter = o.GetComponent<MeshFilter>();
			if (filter != null) line += "; mesh " + string.Join(" ", filter.sharedMesh.vertices);
			Player.Print(line);
		}
	}

	/// <summary>
	/// Joins names from the root down, so pivot under Puppet gives "Puppet/pivot".
	/// </summary>
	public static string Path(Transform t) => t.parent == null ? t.gameObject.name : Path(t.parent) + "/" + t.gameObject.name;
}
