using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts and the engine stand-in keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the scripts' first static values, with PlayerPrefs in a new temporary home,
// and drives the programs as examples/Player joins them, with the commands a user types.
public abstract class PuppetTest : IDisposable
{
	static readonly Dictionary<FieldInfo, object> firstValues = typeof(FrostyRegister).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsInitOnly && !f.IsLiteral && !f.Name.Contains('<'))
		.ToDictionary(f => f, f => f.GetValue(null));

	protected readonly StringWriter output = new StringWriter();
	protected readonly string home = Directory.CreateTempSubdirectory("puppets").FullName;

	protected PuppetTest()
	{
		ResetStatics();
		Environment.SetEnvironmentVariable("HOME", home);
		Player.output = output;
		Player.Start("Tests", null);
	}

	public void Dispose() => Directory.Delete(home, true);

	static void ResetStatics()
	{
		foreach (var pair in firstValues) pair.Key.SetValue(null, pair.Value);
	}

	protected static void Run(params string[] commands)
	{
		foreach (var command in commands) Program.Run(command);
	}

	// Starts the program and goes on as a demo, to the puppet.
	protected static void Demo(string program)
	{
		Program.Start(program);
		Run("click Demo", "wait 0.1");
	}

	// A new run of the program: its static values are the first ones again.
	protected static void Restart(string program)
	{
		ResetStatics();
		Demo(program);
	}

	protected string PrefsFile(string program) => Path.Combine(home, ".config", "unity3d", program, "prefs");

	protected static string Screen => string.Join("\n", Player.screen);

	protected static GameObject Find(string path) => Player.objects.FirstOrDefault(o => Program.Path(o.transform) == path);

	// The object's line as the scene command prints it.
	protected string Line(string path)
	{
		output.GetStringBuilder().Clear();
		Run("scene");
		return output.ToString().Split('\n').First(line => line.StartsWith(path + " at ") || line.StartsWith(path + " inactive"));
	}
}
