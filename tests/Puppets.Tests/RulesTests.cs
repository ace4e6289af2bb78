using System.Reflection;
using UnityEngine;
using Xunit;

public class RulesTests : PuppetTest
{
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
		Assert.False(CheckKey(prefix, prefix + "-abcdefgh1234"));
		Assert.False(CheckKey(prefix, prefix + "-abcdefg-12x4"));
		Assert.False(CheckKey(prefix, prefix + "-abcdefg-1234"));
	}

	static Mesh Triangle(float x) => new Mesh { vertices = new[] { new Vector3(x, 0, 0), new Vector3(0, x, 0), new Vector3(0, 0, x) } };

	static T Morpher<T>(params Mesh[] meshes) where T : MonoBehaviour, new()
	{
		var head = new GameObject("Head Mesh");
		head.AddComponent<MeshFilter>();
		var morpher = head.AddComponent<T>();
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

		Assert.Equal(new[] { 0.75f, 0.25f }, Ramps(frosty));
		Assert.Equal(new[] { 0.75f, 0.25f }, Ramps(gordo));
	}
}
