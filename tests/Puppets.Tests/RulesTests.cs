/*
 * Tests rule code behind the puppets: key checks for each register, the mesh morphers' blending
 * and setup checks, and Yorick's touch-driven head turning. Morpher<T> puts a morpher on a fresh
 * GameObject, sets its m_Meshes field and calls Awake through reflection. Ramps reads the private
 * ramps array the same way. Awake's error messages are compared against the inherited output
 * writer.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class RulesTests : PuppetTest
{
	/// <summary>
	/// Prefixes other than FRO, GOR and MR2 fall to the Yorick register, so "YOR" reaches it
	/// through the default arm.
	/// </summary>
	static bool CheckKey(string prefix, string key) => prefix switch
	{
		"FRO" => new FrostyRegister().checkKey(key),
		"GOR" => new GordoRegister().checkKey(key),
		"MR2" => new MMRegister().checkKey(key),
		_ => new YorickRegister().checkKey(key),
	};

	// The sample key each window shows is not a valid key.
	[Theory]
	[InlineData("FRO")]
	[InlineData("GOR")]
	[InlineData("MR2")]
	[InlineData("YOR")]
	public void CheckKeyRefusesMalformedAndWrongKeys(string prefix)
	{
		Assert.False(CheckKey(prefix, ""));
		Assert.False(CheckKey(prefix, "XYZ-abcdefg-1234"));
		// Covers, in order, an empty key, a wrong prefix, a missing second dash and a non-digit in
		// the last group, before the well-formed sample on the last line.
		Assert.False(CheckKey(prefix, prefix + "-abcdefgh1234"));
		Assert.False(CheckKey(prefix, prefix + "-abcdefg-12x4"));
		Assert.False(CheckKey(prefix, prefix + "-abcdefg-1234"));
	}

	/// <summary>
	/// Each of the three vertices sits x along one axis, so every vertex of Triangle(4) is four
	/// units out from the matching vertex of Triangle(0).
	/// </summary>
	static Mesh Triangle(float x) => new Mesh { vertices = new[] { new Vector3(x, 0, 0), new Vector3(0, x, 0), new Vector3(0, 0, x) } };

	static T Morpher<T>(params Mesh[] meshes) where T : MonoBehaviour, new()
	{
		var head = new GameObject("Head Mesh");
		head.AddComponent<MeshFilter>();
		var morpher = head.AddComponent<T>();
		// The meshes must be set before Awake is invoked, because Awake reads them to check and
		// prepare the morpher.
		typeof(T).GetField("m_Meshes").SetValue(morpher, meshes);
		typeof(T).GetMethod("Awake").Invoke(morpher, null);
		return morpher;
	}

	[Fact]
	public void SetMorphMovesEachVertexThatFarTowardTheOpenMesh()
	{
		var shut = Triangle(0);
		var open = Triangle(4);
		var morpher = Morpher<GordoSuperMeshMorpher>(shut, open);

		// Each vertex goes from 0 to 4 along its axis, so a morph of 0.25 gives 0 + 0.25 × 4 = 1.
		// The last two asserts show the blend goes only into the filter's mesh and leaves both
		// sources as they were.
		morpher.SetMorph(0.25f);

		Assert.Equal(new[] { new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(0, 0, 1) }, morpher.GetComponent<MeshFilter>().mesh.vertices);
		Assert.Equal(Triangle(0).vertices, shut.vertices);
		Assert.Equal(Triangle(4).vertices, open.vertices);
	}

	static float[] Ramps(object morpher) => (float[])morpher.GetType().GetField("ramps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(morpher);

	[Fact]
	public void RampTowardTargetMovesWeightFromTheOtherMeshes()
	{
		var frosty = Morpher<FrostySuperMeshMorpher>(Triangle(0), Triangle(4));
		var gordo = Morpher<GordoSuperMeshMorpher>(Triangle(0), Triangle(4));

		frosty.RampTowardTarget(1, 0.25f);
		gordo.RampTowardTarget(1, 0.25f);

		// Expecting {0.75, 0.25} shows that the 0.25 given to mesh 1 was taken from mesh 0.
		Assert.Equal(new[] { 0.75f, 0.25f }, Ramps(frosty));
		Assert.Equal(new[] { 0.75f, 0.25f }, Ramps(gordo));
	}

	[Theory]
	[InlineData(typeof(FrostySuperMeshMorpher), "missing", "MeshMorpher mesh  1 has not been setup correctly")]
	[InlineData(typeof(FrostySuperMeshMorpher), "single", "The mesh morpher needs at least 2 source meshes")]
	[InlineData(typeof(FrostySuperMeshMorpher), "unequal", "Mesh 1 doesn't have the same number of vertices as the first mesh")]
	[InlineData(typeof(GordoSuperMeshMorpher), "missing", "MeshMorpher mesh  1 has not been setup correctly")]
	[InlineData(typeof(GordoSuperMeshMorpher), "single", "The mesh morpher needs at least 2 source meshes")]
	[InlineData(typeof(GordoSuperMeshMorpher), "unequal", "Mesh 1 doesn't have the same number of vertices as the first mesh")]
	public void AwakeRefusesMeshesThatCannotMorphAndLeavesTheMorpherUnset(System.Type type, string meshes, string message)
	{
		// "missing" gives a null second mesh, "single" gives one mesh, and "unequal" gives a
		// second mesh of 4 vertices against the triangle's 3.
		var given = meshes == "missing" ? new[] { Triangle(0), null } : meshes == "single" ? new[] { Triangle(0) }
			: new[] { Triangle(0), new Mesh { vertices = new Vector3[4] } };
		var morpher = type == typeof(FrostySuperMeshMorpher) ? (object)Morpher<FrostySuperMeshMorpher>(given) : Morpher<GordoSuperMeshMorpher>(given);

		Assert.Equal(message + "\n", output.ToString());
		// A null ramps array shows that a refused setup leaves the morpher with nothing to blend.
		Assert.Null(Ramps(morpher));
	}

	[Fact]
	public void TwoLiveTouchesTurnYoricksHeadTowardThemAndOneTouchKeepsTheLastTarget()
	{
		Program.Start("Yorick");
		var arrows = Find("Puppet").GetComponent<YorickArrowsToLook>();
		var pivot = Find("Puppet/pivot").transform;
		Player.touches = new[]
		{
			new Touch { phase = TouchPhase.Moved, position = new Vector2(900, 384) },
			new Touch { phase = TouchPhase.Stationary, position = new Vector2(1000, 384) },
			new Touch { phase = TouchPhase.Ended, position = new Vector2(0, 384) },
		};
		// Two live touches (Moved and Stationary) sit at x 900 and 1000, and the Ended one at x 0
		// is there to be ignored. Forty updates give the head time to settle.
		for (var i = 0; i < 40; i++) arrows.TouchScreenUpdate();
		var turned = pivot.eulerAngles;

		// A single touch must not retarget, so the yaw after these updates should still equal the
		// one stored in turned.
		Player.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(0, 0) } };
		for (var i = 0; i < 40; i++) arrows.TouchScreenUpdate();

		Assert.InRange(turned.y, 270, 359);
		Assert.Equal(0, turned.x, 0.01f);
		Assert.Equal(turned.y, pivot.eulerAngles.y, 0.01f);
	}
}
