/*
 * Drives the Components program through the PuppetTest helpers. It checks its menu and panels, the
 * saving of choices on OK and their loading at the next start, the follow camera and spotlight,
 * and the timed removal of the title. Results are read from objects found by path, from the drawn
 * screen and from the lines the scene command prints.
 */
using UnityEngine;
using Xunit;

public class ComponentsTests : PuppetTest
{
	/// <summary>
	/// Turning the unit vector (0, 0, 1) by the rotation gives the direction the transform faces.
	/// </summary>
	static Vector3 Forward(Transform t) => t.rotation * Vector3.forward;

	/// <summary>
	/// Cosine of the angle between where from faces and where to lies: the dot product over the
	/// distance, with forward already of length 1. A value of 1 means it faces the target exactly.
	/// For example, forward (0, 0, 1) and a target 10 ahead and 10 up give 10 / 14.14 ≈ 0.707.
	/// Equal positions give a zero length.
	/// </summary>
	static float Facing(Transform from, Transform to)
	{
		var toward = to.position - from.position;
		var forward = Forward(from);
		var length = (float)System.Math.Sqrt(toward.x * toward.x + toward.y * toward.y + toward.z * toward.z);
		return (forward.x * toward.x + forward.y * toward.y + forward.z * toward.z) / length;
	}

	[Fact]
	public void TheMenuShowsAButtonAPanelAndTheAccessoryChoiceIsSavedOnOkAndLoadedAtTheNextStart()
	{
		Program.Start("Components");
		// Screen joins lines with newlines, so this checks that the four buttons are drawn
		// together and in this order.
		Assert.Contains("button Accessories\nbutton Camera\nbutton Floating\nbutton Mask Style", Screen);
		Assert.True(Find("Puppet/Horns").active);

		// The last wait is one frame, so the objects show the choice before they are checked.
		Run("click Accessories", "click Iron crown", "click OK", "wait 0.02");
		Assert.True(Find("Puppet/Iron crown").active);
		Assert.False(Find("Puppet/Horns").active);
		Assert.False(Find("Puppet/Piratical garb").active);

		// A second start in the same test, to check that the crown is what gets loaded.
		Program.Start("Components");
		Assert.True(Find("Puppet/Iron crown").active);
		Assert.False(Find("Puppet/Horns").active);
	}

	[Fact]
	public void TheCameraAndFloatingPanelsDriveTheirObjectsAndAreLoadedAtTheNextStart()
	{
		Program.Start("Components");
		// Slide takes a slider number and a value. Wait 1 is 50 frames, so the puppet has time to
		// float.
		Run("click Camera", "slide 1 1", "slide 2 0.5", "click OK", "click Floating", "click Enable floating effect", "click OK", "wait 1");

		Assert.Equal("Main Camera at (0, 0, 300) rot (0, 180, 180)", Line("Main Camera"));
		Assert.NotEqual(0, Find("Puppet").transform.position.y);

		Program.Start("Components");
		Run("wait 1");
		Assert.Equal("Main Camera at (0, 0, 300) rot (0, 180, 180)", Line("Main Camera"));
		Assert.NotEqual(0, Find("Puppet").transform.position.y);
	}

	[Fact]
	public void TheMaskStylePanelOpensAndDoneHidesTheMenu()
	{
		Program.Start("Components");
		Run("click Mask Style", "click Gold", "wait 0.02");
		// Removing the four middle toggles leaves Classic Color next to Gold. This checks that
		// Gold is ticked and Classic Color is not.
		Assert.Contains("toggle [ ] Classic Color\ntoggle [x] Gold", Screen.Replace("toggle [ ] Bronze\ntoggle [ ] White Plastic\ntoggle [ ] Silver\ntoggle [ ] Matte Gray\n", ""));

		Run("click OK", "wait 0.02");
		Assert.Contains("toolbar Quit | Done", Screen);
		Run("click Done", "wait 0.02");
		// After Done nothing is drawn at all and the cursor is hidden.
		Assert.Empty(Player.screen);
		Assert.False(Cursor.visible);
	}

	[Fact]
	public void TheFollowCameraAndSpotlightFollowTheFloatingPuppet()
	{
		Program.Start("Components");
		Run("click Floating", "click Enable floating effect", "click OK", "wait 2");
		var puppet = Find("Puppet").transform;
		var camera = Find("Follow Camera").transform;
		var spotlight = Find("Spotlight").transform;

		// The height is allowed 1 unit of slack, while the distance behind the puppet must be
		// within 0.01.
		Assert.Equal(puppet.position.y + 5, camera.position.y, 1f);
		Assert.Equal(puppet.position.z - 10, camera.position.z, 0.01f);
		Assert.Equal(1, Facing(camera, puppet), 0.001f);
		Assert.True(Facing(spotlight, puppet) > 0.999f);
		Assert.True(Find("Spotlight").GetComponent<Rigidbody>().freezeRotation);
	}

	[Fact]
	public void WithNoTargetTheFollowCameraStaysAndALookAtThatIsNotSmoothTurnsAtOnce()
	{
		Program.Start("Components");
		// With no target, one frame must pass without an exception printed and without the camera
		// moving.
		Find("Follow Camera").GetComponent<SmoothFollow>().target = null;
		// With smoothing off, a single frame must turn the spotlight fully toward the puppet.
		Find("Spotlight").GetComponent<SmoothLookAt>().smooth = false;
		var still = Line("Follow Camera");
		Run("wait 0.02");

		Assert.DoesNotContain("Exception", output.ToString());
		Assert.Equal(still, Line("Follow Camera"));
		Assert.Equal(1, Facing(Find("Spotlight").transform, Find("Puppet").transform), 0.0001f);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TheTitleGoesAfterItsTimeOutAndItsSubtitleStaysOnlyWhenDetached(bool detach)
	{
		Program.Start("Components");
		Find("Title").GetComponent<TimedObjectDestructor>().detachChildren = detach;
		// At 2.9 seconds the subtitle is still under the title. After 0.2 seconds more (3.1 in
		// all) the title is gone.
		Run("wait 2.9");
		Assert.NotNull(Find("Title/Subtitle"));

		Run("wait 0.2");
		Assert.Null(Find("Title"));
		// The subtitle lives on at the root only when children are detached. Its old local offset
		// (0, -20, 0) is then its place.
		Assert.Equal(detach, Find("Subtitle") != null);
		if (detach) Assert.Equal("Subtitle at (0, -20, 0) rot (0, 0, 0)", Line("Subtitle"));
	}
}
