/*
 * Runs the same user scenarios against the Frosty, Gordo, MirrorMirror and Yorick programs:
 * registration, help, the preference menu, saving and loading, quitting, the jaw, head and eyes,
 * floating and the camera, moods, accessories, mask materials, lights and pupils. Most tests reach
 * the puppet through Demo, drive keys and the GUI with Run commands, and read results from objects
 * found by path or from lines the scene command prints. Some set a preference field by reflection
 * and then wait 0.02 seconds, one frame, for the scripts to apply it. Restart restores the first
 * static values, so whatever survives it came from the prefs file.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PuppetTests : PuppetTest
{
	// A stored key is checked again at start, a typed one before it is stored; the sample keys are not
	// valid, nor with another case in their prefix.
	[Theory]
	[InlineData("Frosty", "FRO-abcdefg-1234")]
	[InlineData("Gordo", "GOR-abcdefg-1234")]
	[InlineData("MirrorMirror", "MR2-abcdefg-1234")]
	[InlineData("Yorick", "YOR-aBcdefg-1234")]
	public void RegistrationRefusesAWrongKeyAndDemoGoesOn(string program, string sampleKey)
	{
		// The stored key has its prefix lowered, so "FRO-abcdefg-1234" becomes "fro-abcdefg-1234".
		// This tests that a change of case does not make a key valid.
		var stored = sampleKey.Substring(0, 4).ToLower() + sampleKey.Substring(4);
		Directory.CreateDirectory(Path.GetDirectoryName(PrefsFile(program)));
		// The prefs file holds one key, a tab and the value on each line. It is written before the
		// start so that the start-time check reads it.
		File.WriteAllText(PrefsFile(program), "registrationKey\t" + stored + "\n");
		Program.Start(program);
		Run("type " + sampleKey);

		// The typed text shows in the field, right above the sample key label, and the Demo button
		// is still offered.
		Assert.Contains("field " + sampleKey + "\nlabel Sample key: ", Screen);
		Assert.Contains("button Demo", Screen);
		Assert.DoesNotContain("DEMO", Screen);

		Run("click Demo", "wait 0.1");

		// The refused typed key is not stored: both the preference and the file still hold exactly
		// the stored key.
		Assert.Equal(stored, PlayerPrefs.GetString("registrationKey"));
		Assert.Equal("registrationKey\t" + stored + "\n", File.ReadAllText(PrefsFile(program)));
		Assert.DoesNotContain("window 99", Screen);
		Assert.Contains("label DEMO alpha", Screen);
		Assert.NotNull(Find("Puppet/pivot"));
	}

	[Theory]
	[InlineData("Frosty")]
	[InlineData("Gordo")]
	[InlineData("MirrorMirror")]
	[InlineData("Yorick")]
	public void HelpShowsAtStartHidesOnSpaceOrOkayAndComesBackOnSlash(string program)
	{
		Demo(program);
		Assert.Contains("button Okay", Screen);

		// Press holds a key down for a single frame, which is enough to hide the help.
		Run("press Space");
		Assert.DoesNotContain("button Okay", Screen);

		Run("press Slash");
		Assert.Contains("label (GoldLeaf)\nlabel (IconFrame)\nlabel (Skull)", Screen);

		Run("click Okay", "wait 0.02");
		Assert.DoesNotContain("button Okay", Screen);
	}

	[Theory]
	[InlineData("Frosty", "2.1")]
	[InlineData("Gordo", "2.1")]
	[InlineData("MirrorMirror", "2.2")]
	[InlineData("Yorick", "2.2")]
	public void AMenuChoiceDrivesItsLightIsSavedOnDoneAndLoadedAtTheNextStart(string program, string version)
	{
		Demo(program);
		Run("press Escape");
		Assert.Contains("label Preferences - Version " + version, Screen);
		Assert.Contains("toolbar Highlight Color | Highlight Position", Screen);

		// Done saves the choice. Wait 0.1 gives five frames for the light to take the colour.
		Run("click Highlight Color", "click Red", "click OK", "click Done", "wait 0.1");
		Assert.Equal(Color.red, Find("Highlight").GetComponent<Light>().color);

		// Restart resets the statics, so the red can only come from the saved preferences.
		Restart(program);
		Assert.Equal(Color.red, Find("Highlight").GetComponent<Light>().color);
	}

	// Every preference is written under the key it is read back from.
	[Theory]
	[InlineData("Frosty", typeof(FrostyPreferences))]
	[InlineData("Gordo", typeof(GordoPreferences))]
	[InlineData("MirrorMirror", typeof(MMPreferences))]
	[InlineData("Yorick", typeof(YorickPreferences))]
	public void EscapeSavesEveryPreferenceAndTheNextStartLoadsIt(string program, Type preferences)
	{
		Demo(program);
		var fields = preferences.GetFields(BindingFlags.Public | BindingFlags.Static);
		var chosen = new object[fields.Length];
		for (var i = 0; i < fields.Length; i++)
		{
			var value = fields[i].GetValue(null);
			// Each field gets a new value by its type: an int at index i becomes 10 + i, a float
			// 0.01 × (11 + i), and a bool is flipped. A field at index 2 gets 12 or 0.13. Distinct
			// values per index make a read under the wrong key show up. A field of any other type
			// fails the bool cast.
			chosen[i] = value is int ? 10 + i : value is float ? 0.01f * (11 + i) : !(bool)value;
			fields[i].SetValue(null, chosen[i]);
		}

		Run("press Escape");
		Restart(program);

		for (var i = 0; i < fields.Length; i++) Assert.Equal(chosen[i], fields[i].GetValue(null));
	}

	[Theory]
	[InlineData("Frosty")]
	[InlineData("Gordo")]
	[InlineData("MirrorMirror")]
	[InlineData("Yorick")]
	public void QuitEndsTheProgramWithoutSaving(string program)
	{
		Demo(program);
		var before = Find("Highlight").GetComponent<Light>().color;
		// The colour is chosen and OK clicked, but Quit comes before Done, so the red is never
		// saved.
		Run("press Escape", "click Highlight Color", "click Red", "click OK", "click Quit");

		Assert.True(Player.quit);
		// Quit is expected in the printed output as well as in Player.quit.
		Assert.Contains("Quit", output.ToString());
		Restart(program);
		Assert.Equal(before, Find("Highlight").GetComponent<Light>().color);
	}

	[Theory]
	[InlineData("Frosty", "Puppet/pivot/Jaw at (0, -20, 0) rot (0, 0, 0)")]
	[InlineData("Gordo", "Puppet/pivot/Head Mesh at (0, 0, 0) rot (0, 0, 0); mesh (-14, 0, 0) (14, 0, 0) (0, -14, 0)")]
	[InlineData("MirrorMirror", "Puppet/pivot/Jaw at (0, -29.75, 0) rot (0, 0, 0)")]
	[InlineData("Yorick", "Puppet/pivot/Jaw at (0, -20, 0) rot (290, 0, 0)")]
	public void ShiftOpensTheJawAndLettingGoShutsIt(string program, string open)
	{
		// The path is the text before " at ", for example "Puppet/pivot/Jaw".
		var path = open.Substring(0, open.IndexOf(" at "));
		Demo(program);
		var shut = Line(path);

		// Hold keeps the key down across all ten frames of the wait, and release lets the jaw shut
		// again in the next ten.
		Run("hold LeftShift", "wait 0.2");
		Assert.Equal(open, Line(path));

		Run("release LeftShift", "wait 0.2");
		Assert.Equal(shut, Line(path));
	}

	[Theory]
	[InlineData("Frosty", "rot (10, 20, 0)")]
	[InlineData("Gordo", "rot (20, 20, 0)")]
	[InlineData("MirrorMirror", "rot (340, 20, 0)")]
	[InlineData("Yorick", "rot (340, 20, 0)")]
	public void ArrowsTurnTheHead(string program, string turned)
	{
		Demo(program);
		// Both arrows are held for 25 frames. Angles print from 0 to 360, so 340 stands for a turn
		// of -20 degrees.
		Run("hold LeftArrow", "hold UpArrow", "wait 0.5");
		Assert.EndsWith(turned, Line("Puppet/pivot"));
	}

	[Theory]
	[InlineData("Frosty")]
	[InlineData("Gordo")]
	[InlineData("MirrorMirror")]
	public void ABlinkLowersTheEyesAndBringsThemBack(string program)
	{
		Demo(program);
		// At 4.2 seconds both eyes are partway down, between 5 and 9. A second later they are back
		// at 10.
		Run("wait 4.2");
		Assert.InRange(Find("Puppet/pivot/Left Eye").transform.localPosition.y, 5, 9);
		Assert.InRange(Find("Puppet/pivot/Right Eye").transform.localPosition.y, 5, 9);

		Run("wait 1");
		Assert.Equal(10, Find("Puppet/pivot/Left Eye").transform.localPosition.y);
		Assert.Equal(10, Find("Puppet/pivot/Right Eye").transform.localPosition.y);
	}

	[Theory]
	[InlineData("Frosty", "Main Camera at (0, 0, -300) rot (0, 0, 180)")]
	[InlineData("Gordo", "Main Camera at (0, 0, -300) rot (0, 0, 180)")]
	[InlineData("MirrorMirror", "Main Camera at (0, 0, 300) rot (0, 180, 180)")]
	[InlineData("Yorick", "Main Camera at (0, 20, 300) rot (0, 180, 180)")]
	public void FloatingAndCameraFollowThePreferences(string program, string camera)
	{
		Demo(program);
		// The puppet is off the ground after Demo. Clicking the toggle then stops the floating,
		// and the puppet ends at the origin.
		Assert.NotEqual(0, Find("Puppet").transform.position.y);

		Run("press Escape", "click Floating", "click Enable floating effect", "click OK");
		Run("click Camera", "slide 1 1", "slide 2 0.5", "click OK", "click Done", "wait 0.1");

		Assert.Equal("Puppet at (0, 0, 0) rot (0, 0, 0)", Line("Puppet"));
		Assert.Equal(camera, Line("Main Camera"));
	}

	/// <summary>
	/// Each row names the menu button, the choice clicked, the preference field and the int it must
	/// hold after OK.
	/// </summary>
	[Theory]
	[InlineData("Frosty", typeof(FrostyPreferences), "Accessories", "Iron crown", "accessories", 2)]
	[InlineData("Frosty", typeof(FrostyPreferences), "Background", "None", "spectralFire", 0)]
	[InlineData("Frosty", typeof(FrostyPreferences), "Eye Color", "Red", "eyeColor", 1)]
	[InlineData("Frosty", typeof(FrostyPreferences), "Pupil Style", "White", "pupilStyle", 2)]
	[InlineData("Frosty", typeof(FrostyPreferences), "Mask Style", "Gold", "maskStyle", 6)]
	[InlineData("Gordo", typeof(GordoPreferences), "Accessories", "Iron crown", "accessories", 2)]
	[InlineData("Gordo", typeof(GordoPreferences), "Background", "None", "spectralFire", 0)]
	[InlineData("Gordo", typeof(GordoPreferences), "Eye Color", "Red", "eyeColor", 1)]
	[InlineData("Gordo", typeof(GordoPreferences), "Pupil Style", "White", "pupilStyle", 2)]
	[InlineData("Gordo", typeof(GordoPreferences), "Mask Style", "Gold", "maskStyle", 6)]
	[InlineData("MirrorMirror", typeof(MMPreferences), "Accessories", "Iron crown", "accessories", 2)]
	[InlineData("MirrorMirror", typeof(MMPreferences), "Eye Color", "Red", "eyeColor", 1)]
	[InlineData("MirrorMirror", typeof(MMPreferences), "Pupil Style", "White", "pupilStyle", 2)]
	public void EveryPreferenceWindowHasItsButtonInTheMainMenu(string program, Type preferences, string button, string choice, string setting, int value)
	{
		Demo(program);
		Run("press Escape", "click " + button, "click " + choice, "click OK");
		// The field is read straight after OK, with no wait for a frame.
		Assert.Equal(value, preferences.GetField(setting).GetValue(null));
	}

	[Theory]
	[InlineData("Frosty", typeof(FrostyPreferences))]
	[InlineData("Gordo", typeof(GordoPreferences))]
	[InlineData("MirrorMirror", typeof(MMPreferences))]
	[InlineData("Yorick", typeof(YorickPreferences))]
	public void TheBackdropShowsFireSpectralFireOrNothing(string program, Type preferences)
	{
		Demo(program);
		var spectralFire = preferences.GetField("spectralFire");
		Assert.True(Find("Backdrop/Fire").active);
		Assert.False(Find("Backdrop/Spectral").active);

		// Each setting is applied with one frame: 2 shows only the spectral fire, 0 shows neither.
		spectralFire.SetValue(null, 2);
		Run("wait 0.02");
		Assert.False(Find("Backdrop/Fire").active);
		Assert.True(Find("Backdrop/Spectral").active);

		spectralFire.SetValue(null, 0);
		Run("wait 0.02");
		Assert.False(Find("Backdrop/Fire").active);
		Assert.False(Find("Backdrop/Spectral").active);
	}

	[Fact]
	public void GordoSmilesOnSTurnsDerangedOnDAndBackslashHidesHimUntilAMoodChange()
	{
		Demo("Gordo");
		Run("wait 1");
		// No texture is drawn with an alpha until Backslash.
		Assert.DoesNotContain("texture alpha", Screen);

		Run("press D", "wait 0.6");
		Assert.EndsWith("rot (0, 180, 0)", Line("Puppet/pivot/Mood"));

		Run("press Backslash", "wait 0.5");
		// The texture is at half alpha after 0.5 seconds and full after 0.6 more. A mood change
		// from S removes it and turns the mood back to 0.
		Assert.Contains("texture alpha 0.5", Screen);
		Run("wait 0.6");
		Assert.Contains("texture alpha 1", Screen);

		Run("press S", "wait 1");
		Assert.DoesNotContain("texture alpha", Screen);
		Assert.EndsWith("rot (0, 0, 0)", Line("Puppet/pivot/Mood"));
	}

	[Fact]
	public void MirrorMirrorsMoodsMoveTheBrowAndMouthAndBackslashHidesHer()
	{
		Demo("MirrorMirror");
		var brow = Find("Puppet/pivot/Mood/Brow").transform;
		var mouth = Find("Puppet/pivot/Mood/Left Mouth").transform;

		// Each mood, after a second, puts the brow at its own height: 22 for S, 14 for F and 18
		// for D.
		Run("press S", "wait 1");
		Assert.Equal(22, brow.localPosition.y, 0.01f);
		Assert.Equal(-21, mouth.localPosition.y, 0.01f);

		Run("press F", "wait 1");
		Assert.Equal(14, brow.localPosition.y, 0.01f);
		Assert.Equal(-29, Find("Puppet/pivot/Mood/Right Mouth").transform.localPosition.y, 0.01f);

		Run("press D", "wait 1");
		Assert.Equal(18, brow.localPosition.y, 0.01f);
		Assert.DoesNotContain("texture alpha", Screen);

		Run("press Backslash", "wait 0.5");
		Assert.Contains("texture alpha 0.5", Screen);
	}

	[Fact]
	public void YoricksMoodsTiltTheBrowsAndBackslashBlocksTheCamera()
	{
		Demo("Yorick");
		var left = Find("Puppet/pivot/yorick/Skull/Base Bone/Left Eyebrow").transform;
		var right = Find("Puppet/pivot/yorick/Skull/Base Bone/Right Eyebrow").transform;
		var blocker = Find("Blocker").GetComponent<Renderer>().material;
		Run("wait 1");
		// The blocker starts fully clear. Backslash brings it to about half alpha in 0.5 seconds
		// and to fully opaque 3 seconds later. The mood D clears it again.
		Assert.Equal(0, blocker.color.a);

		Run("press S", "wait 3");
		Assert.Equal(20, left.localEulerAngles.z, 0.1f);
		Assert.Equal(340, right.localEulerAngles.z, 0.1f);
		Assert.Equal(29, left.localPosition.y, 0.1f);

		Run("press F", "wait 3");
		Assert.Equal(340, left.localEulerAngles.z, 0.1f);
		Assert.Equal(0.5f, right.localScale.y, 0.01f);

		Run("press Backslash", "wait 0.5");
		Assert.Equal(0.5f, blocker.color.a, 0.03f);
		Run("wait 3");
		Assert.Equal(1, blocker.color.a);
		Assert.Equal(0.2f, left.localScale.y, 0.01f);

		Run("press D", "wait 3");
		Assert.Equal(0, blocker.color.a);
		Assert.Equal(30, right.localPosition.y, 0.1f);
	}

	[Fact]
	public void YoricksAccessoryMenuShowsOnlyTheChosenAccessory()
	{
		Demo("Yorick");
		Assert.False(Find("Puppet/pivot/yorick/Accessories/horns").active);

		Run("press Escape", "click Accessories", "click Iron crown", "click OK", "wait 0.02");

		Assert.True(Find("Puppet/pivot/yorick/Accessories/crown").active);
		Assert.False(Find("Puppet/pivot/yorick/Accessories/horns").active);
		Assert.False(Find("Puppet/pivot/yorick/Accessories/pirate_gear").active);
	}

	[Fact]
	public void MirrorMirrorShowsTheAccessoryHerPreferenceNames()
	{
		Demo("MirrorMirror");
		// Accessory 3 is set directly and shows the pirate gear alone after one frame.
		MMPreferences.accessories = 3;
		Run("wait 0.02");

		Assert.True(Find("Puppet/pivot/yorick/Accessories/pirate_gear").active);
		Assert.False(Find("Puppet/pivot/yorick/Accessories/crown").active);
		Assert.False(Find("Puppet/pivot/yorick/Accessories/horns").active);
	}

	[Fact]
	public void MirrorMirrorsMaskStyleMenuDressesTheMaskAndTheFrame()
	{
		Demo("MirrorMirror");
		Run("press Escape", "click Mask Style", "click Gold", "click OK", "wait 0.02");

		// On the mask, material slot 1 takes the style while slot 0 stays Eyes, and the frame
		// takes the style too.
		Assert.Equal("Gold", Find("Puppet/pivot/Mask").GetComponent<SkinnedMeshRenderer>().materials[1].name);
		Assert.Equal("Eyes", Find("Puppet/pivot/Mask").GetComponent<SkinnedMeshRenderer>().materials[0].name);
		Assert.Equal("Gold", Find("Frame").GetComponent<Renderer>().material.name);
	}

	[Theory]
	[InlineData("Gordo", typeof(GordoPreferences), "Puppet/pivot/Face")]
	[InlineData("MirrorMirror", typeof(MMPreferences), "Puppet/pivot/Mask")]
	public void EachMaskStyleLoadsItsMaterial(string program, Type preferences, string path)
	{
		Demo(program);
		// The names follow the maskStyle values 0 to 7, and each is checked against material slot
		// 1.
		var styles = new[] { "ClassicColor", "WhitePlastic", "LeatherFace", "MatteGray", "Bronze", "Silver", "Gold", "Chrome" };
		for (var style = 0; style < styles.Length; style++)
		{
			Set(preferences, "maskStyle", style);
			Run("wait 0.02");
			Assert.Equal(styles[style], Find(path).GetComponent<SkinnedMeshRenderer>().materials[1].name);
			if (program == "MirrorMirror") Assert.Equal(styles[style], Find("Frame").GetComponent<Renderer>().material.name);
		}
	}

	[Fact]
	public void GordosFoliageMenuHidesAndShowsTheFoliage()
	{
		Demo("Gordo");
		// The Show foliage toggle flips the foliage, hiding it on the first pass and showing it on
		// the second.
		Run("press Escape", "click Foliage", "click Show foliage", "click OK");
		Assert.False(Find("Puppet/pivot/Foliage").active);

		Run("click Foliage", "click Show foliage", "click OK");
		Assert.True(Find("Puppet/pivot/Foliage").active);
	}

	/// <summary>
	/// Indexed by a colour preference value, from 0 for black to 7 for white.
	/// </summary>
	static readonly Color[] colours = { Color.black, Color.red, Color.green, Color.blue, Color.magenta, Color.yellow, Color.cyan, Color.white };

	static void Set(Type preferences, string field, object value) => preferences.GetField(field).SetValue(null, value);

	// Colours 0 to 7 and, where the light moves, places 0 to 8 on a three by three grid, right to left and top to bottom.
	[Theory]
	[InlineData("Frosty", typeof(FrostyPreferences), "Fill Light", "fillLight", 0)]
	[InlineData("Frosty", typeof(FrostyPreferences), "Highlight", "highlight", 20)]
	[InlineData("Frosty", typeof(FrostyPreferences), "Eye Light", "eye", 0)]
	[InlineData("Gordo", typeof(GordoPreferences), "Fill Light", "fillLight", 0)]
	[InlineData("Gordo", typeof(GordoPreferences), "Highlight", "highlight", 20)]
	[InlineData("Gordo", typeof(GordoPreferences), "Eye Light", "eye", 0)]
	[InlineData("MirrorMirror", typeof(MMPreferences), "Fill Light", "fillLight", 0)]
	[InlineData("MirrorMirror", typeof(MMPreferences), "Highlight", "highlight", 20)]
	[InlineData("MirrorMirror", typeof(MMPreferences), "Eye Light", "eye", 0)]
	[InlineData("Yorick", typeof(YorickPreferences), "Fill Light", "fillLight", 20)]
	[InlineData("Yorick", typeof(YorickPreferences), "Highlight", "highlight", 20)]
	[InlineData("Yorick", typeof(YorickPreferences), "Eye Light", "eye", 0)]
	public void LightsTakeTheColourPlaceAndIntensityTheirPreferencesName(string program, Type preferences, string path, string setting, int height)
	{
		Demo(program);
		var light = Find(path).GetComponent<Light>();
		for (var c = 0; c < colours.Length; c++)
		{
			// The field name is the setting plus a suffix, as in fillLightColor.
			Set(preferences, setting + "Color", c);
			Run("wait 0.02");
			Assert.Equal(colours[c], light.color);
		}
		if (setting == "eye") return;

		Set(preferences, setting + "Intensity", 0.3f);
		Run("wait 0.02");
		// An intensity preference of 0.3 gives a light intensity of 0.6: the light doubles it.
		Assert.Equal(0.6f, light.intensity);

		// The first MonoBehaviour on the light is taken as its controller. Its int fields xdist,
		// ydist, zdist and zback give the distances.
		var controller = light.gameObject.GetComponent<MonoBehaviour>();
		int Distance(string name) => (int)controller.GetType().GetField(name).GetValue(controller);
		// Place p sits in column p % 3 and row p / 3. Column 0 gives +xdist and column 2 gives
		// -xdist, while row 0 adds ydist to the height. The middle column stays at zdist, the
		// bottom corners pull back 30, and other places pull back zback. Place 5 is column 2 of
		// row 1: (-xdist, height, zdist - zback).
		for (var p = 0; p < 9; p++)
		{
			Set(preferences, setting + "Position", p);
			Run("wait 0.02");
			var column = p % 3;
			var row = p / 3;
			var back = column == 1 ? 0 : row == 2 ? 30 : Distance("zback");
			var expected = new Vector3((1 - column) * Distance("xdist"), height + (1 - row) * Distance("ydist"), Distance("zdist") - back);
			Assert.Equal(expected, light.transform.position);
		}
	}

	[Theory]
	[InlineData("Frosty", typeof(FrostyPreferences))]
	[InlineData("Gordo", typeof(GordoPreferences))]
	[InlineData("MirrorMirror", typeof(MMPreferences))]
	[InlineData("Yorick", typeof(YorickPreferences))]
	public void PupilsTakeTheirStyleAndTheGlowTheEyeColour(string program, Type preferences)
	{
		Demo(program);
		var pupil = Find("Puppet/pivot/Pupils").GetComponent<Renderer>();
		var glow = Find("Puppet/pivot/Pupils").GetComponent<ParticleRenderer>();
		// Index 0 is empty because colour 0 turns the glow off rather than naming a material, so
		// the loop starts at 1.
		var names = new[] { "", "Red", "Green", "Blue", "Magenta", "Yellow", "Cyan", "White" };
		for (var c = 1; c < names.Length; c++)
		{
			Set(preferences, "eyeColor", c);
			Run("wait 0.02");
			Assert.True(glow.enabled);
			Assert.Equal(names[c], glow.material.name);
		}
		Set(preferences, "eyeColor", 0);
		Run("wait 0.02");
		Assert.False(glow.enabled);

		// The pupils start hidden. Style 1 shows them black and style 2 white.
		Assert.False(pupil.enabled);
		Set(preferences, "pupilStyle", 1);
		Run("wait 0.02");
		Assert.True(pupil.enabled);
		Assert.Equal(Color.black, pupil.material.color);
		Set(preferences, "pupilStyle", 2);
		Run("wait 0.02");
		Assert.Equal(Color.white, pupil.material.color);
	}
}
