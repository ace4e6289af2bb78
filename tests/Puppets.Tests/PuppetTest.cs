using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts and the engine stand-in keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from the scripts' first static values, with PlayerPrefs in a new temporary home.
public abstract class PuppetTest : IDisposable
{
	static readonly Dictionary<FieldInfo, object> firstValues = typeof(FrostyRegister).Assembly.GetTypes()
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsInitOnly && !f.IsLiteral && !f.Name.Contains('<'))
		.ToDictionary(f => f, f => f.GetValue(null));

	protected readonly StringWriter output = new StringWriter();
	readonly string home = Directory.CreateTempSubdirectory("puppets").FullName;

	protected PuppetTest()
	{
		foreach (var pair in firstValues) pair.Key.SetValue(null, pair.Value);
		Environment.SetEnvironmentVariable("HOME", home);
		Player.output = output;
		Player.Start("Tests", null);
	}

	public void Dispose() => Directory.Delete(home, true);
}
