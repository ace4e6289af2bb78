/*
 * Builds each program's objects in code: Register stores a builder delegate for each scene name in
 * Player.scenes, and firstScenes gives the scene each program opens with. Make creates an object
 * under an optional parent at a local position, and Add attaches a component and sets its public
 * fields by reflection. Puppet builds the parts the four puppet programs share and returns the
 * pivot, under which Eyes, Accessories, Skinned and HeadMesh hang further parts. Each puppet
 * builder passes its own component types as type arguments.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Puts each program's objects together, as the engine would load them from its scene files.
public static class Scenes
{
	/// <summary>
	/// Maps a program name, the argument Program takes, to its first scene; Frosty and Gordo open
	/// at a register scene, the others at the scene named after them.
	/// </summary>
	public static readonly Dictionary<string, string> firstScenes = new Dictionary<string, string>
	{
		["Frosty"] = "FrostyRegister",
		["Gordo"] = "GordoRegister",
		["MirrorMirror"] = "MirrorMirror",
		["Yorick"] = "Yorick",
		["Components"] = "Components",
	};

	/// <summary>
	/// Only stores the builders; no object is made until one is invoked, and registering again
	/// replaces a builder under the same name.
	/// </summary>
	public static void Register()
	{
		Player.scenes["FrostyRegister"] = () => Add<FrostyRegister>(Make("Register"), ("mySkin", new GUISkin()));
		Player.scenes["Frosty"] = Frosty;
		Player.scenes["GordoRegister"] = () => Add<GordoRegister>(Make("Register"), ("mySkin", new GUISkin()));
		Player.scenes["Gordo"] = Gordo;
		Player.scenes["MirrorMirror"] = MirrorMirror;
		Player.scenes["Yorick"] = Yorick;
		Player.scenes["Components"] = Components;
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var made = new GameObject(name);
		// A null parent leaves the object at the root; the position is set after parenting and is
		// local to the parent.
		made.transform.parent = parent?.transform;
		made.transform.localPosition = new Vector3(x, y, z);
		return made;
	}

	// Adds a component and sets its public fields by name, as a scene file would.
	static T Add<T>(GameObject to, params (string field, object value)[] fields) where T : Component, new()
	{
		var component = to.AddComponent<T>();
		// Only public fields are found by name: a misspelt name gives a null FieldInfo and a
		// NullReferenceException, and a value the field's type cannot hold makes SetValue throw.
		foreach (var (field, value) in fields) typeof(T).GetField(field).SetValue(component, value);
		return component;
	}

	static Material Paint(string name, Color color) => new Material { name = name, color = color };

	/// <summary>
	/// Size 10 gives vertices (-10, 0, 0), (10, 0, 0) and (0, -10, 0), a downward-pointing triangle
	/// whose width is twice its depth.
	/// </summary>
	static Mesh Triangle(string name, float size) => new Mesh
	{
		name = name,
		vertices = new[] { new Vector3(-size, 0, 0), new Vector3(size, 0, 0), new Vector3(0, -size, 0) },
	};

	static GameObject Lit(string name) => Make(name).AddComponent<Light>().gameObject;

	static (string, object) Style() => ("watermarkStyle", new GUIStyle());

	// The parts every puppet has; returns the head, pivot.
	static GameObject Puppet<TPreferences, THelp, TCamera, TFill, THighlight, TEye, TBackdrop, TFloating, TArrows, TPupils>()
		where TPreferences : Component, new() where THelp : Component, new() where TCamera : Component, new()
		where TFill : Component, new() where THighlight : Component, new() where TEye : Component, new()
		where TBackdrop : Component, new() where TFloating : Component, new() where TArrows : Component, new()
		where TPupils : Component, new()
	{
		var skin = new GUISkin();
		Add<TPreferences>(Make("Preferences"), ("mySkin", skin));
		Add<THelp>(Make("Help"), ("mySkin", skin));
		var camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<TCamera>();
		Lit("Fill Light").AddComponent<TFill>();
		Lit("Highlight").AddComponent<THighlight>();
		Lit("Eye Light").AddComponent<TEye>();
		var backdrop = Make("Backdrop", null, 0, 0, -100);
		backdrop.AddComponent<TBackdrop>();
		Make("Fire", backdrop);
		Make("Spectral", backdrop);
		var puppet = Make("Puppet");
		puppet.AddComponent<TFloating>();
		var pivot = Make("pivot", puppet);
		Add<TArrows>(puppet, ("transformToPivot", pivot.transform));
		var pupils = Make("Pupils", pivot, 0, 10, 2);
		pupils.AddComponent<Renderer>().material = Paint("White", Color.white);
		pupils.AddComponent<ParticleRenderer>();
		Add<TPupils>(pupils,
			("redParticleMaterial", Paint("Red", Color.red)),
			("greenParticleMaterial", Paint("Green", Color.green)),
			("blueParticleMaterial", Paint("Blue", Color.blue)),
			("magentaParticleMaterial", Paint("Magenta", Color.magenta)),
			("yellowParticleMaterial", Paint("Yellow", Color.yellow)),
			("cyanParticleMaterial", Paint("Cyan", Color.cyan)),
			("whiteParticleMaterial", Paint("White", Color.white)));
		return pivot;
	}

	/// <summary>
	/// The eyes sit at x -10 and 10, y 10 under the pivot; the blinking component goes on the
	/// pivot's parent, which Puppet makes the Puppet object, so the pivot needs a parent.
	/// </summary>
	static void Eyes<TBlinking>(GameObject pivot) where TBlinking : Component, new()
	{
		var left = Make("Left Eye", pivot, -10, 10, 0);
		var right = Make("Right Eye", pivot, 10, 10, 0);
		Add<TBlinking>(pivot.transform.parent.gameObject, ("leftEye", left.transform), ("rightEye", right.transform));
	}

	static GameObject Accessories(GameObject pivot)
	{
		// Makes pivot/yorick/Accessories with crown, pirate_gear and horns as children, and
		// returns Accessories, whose parent is the yorick object.
		var accessories = Make("Accessories", Make("yorick", pivot));
		Make("crown", accessories);
		Make("pirate_gear", accessories);
		Make("horns", accessories);
		return accessories;
	}

	static SkinnedMeshRenderer Skinned(string name, GameObject parent)
	{
		var renderer = Make(name, parent).AddComponent<SkinnedMeshRenderer>();
		renderer.materials = new[] { Paint("Eyes", Color.black), Paint("ClassicColor", Color.white) };
		return renderer;
	}

	static T HeadMesh<T>(GameObject pivot, params Mesh[] meshes) where T : Component, new()
	{
		var head = Make("Head Mesh", pivot);
		head.AddComponent<MeshFilter>();
		return Add<T>(head, ("m_Meshes", meshes));
	}

	static void Frosty()
	{
		var pivot = Puppet<FrostyPreferences, FrostyWelcomeSplash, FrostyCameraController, FrostyFillLightController,
			FrostyHighlightController, FrostyEyeLight, Frosty, FrostyFloatingController, FrostyArrowsToLook, FrostyPupilController>();
		Eyes<FrostyBlinkingController>(pivot);
		var morpher = HeadMesh<FrostySuperMeshMorpher>(pivot, Triangle("Shut", 10), Triangle("Open", 12));
		// The jaw sits at y -20 under the pivot on an object of its own and is handed the morpher
		// made on Head Mesh.
		Add<FrostyJawController>(Make("Jaw", pivot, 0, -20, 0), ("meshMorpher", morpher));
		Add<FrostyWatermark>(Make("Watermark"), Style());
	}

	static void Gordo()
	{
		var pivot = Puppet<GordoPreferences, GordoWelcomeSplash, GordoCameraController, GordoFillLightController,
			GordoHighlightController, GordoEyeLight, Gordo, GordoFloatingController, GordoArrowsToLook, GordoPupilController>();
		Eyes<GordoBlinkingController>(pivot);
		var morpher = HeadMesh<GordoSuperMeshMorpher>(pivot, Triangle("Closed", 10), Triangle("Open", 14));
		// Unlike Frosty's, this jaw controller shares the Head Mesh object with the morpher.
		Add<GordoJawController>(morpher.gameObject, ("meshMorpher", morpher));
		var puppet = pivot.transform.parent.gameObject;
		Add<GordoFoliageController>(puppet, ("foliage", Make("Foliage", pivot, 0, 30, 0)));
		Add<GordoMirrorStyleController>(puppet, ("target", Skinned("Face", pivot).gameObject));
		var mood = Make("Mood", pivot);
		Add<GordoMoodController>(mood, ("interiorLight", Make("Interior Light", mood).AddComponent<Light>()), ("cameraBlockerMaterial", new Texture2D()));
		Add<GordoWatermark>(Make("Watermark"), Style());
	}

	static void MirrorMirror()
	{
		var pivot = Puppet<MMPreferences, MMWelcomeSplash, MMCameraController, MMFillLightController,
			MMHighlightController, MMEyeLight, MMBackdropController, MMFloatingController, MMArrowsToLook, MMPupilController>();
		Eyes<MMBlinkingController>(pivot);
		// MirrorMirror's register lives in its main scene, unlike Frosty's and Gordo's, which are
		// scenes of their own.
		Add<MMRegister>(Make("Register"), ("mySkin", new GUISkin()), Style());
		pivot.transform.parent.gameObject.AddComponent<MMAccessoriesController>();
		// The accessories controller goes on the Puppet object, while the accessory objects hang
		// under pivot/yorick/Accessories.
		Accessories(pivot);
		var jaw = Make("Jaw", pivot, 0, -23.5f, 0);
		Add<MMJawController>(jaw, ("transformToPivot", jaw.transform));
		var mood = Make("Mood", pivot);
		Add<MMMoodController>(mood,
			("brow", Make("Brow", mood, 0, 18, 0)),
			("leftMouth", Make("Left Mouth", mood, -8, -25, 0)),
			("rightMouth", Make("Right Mouth", mood, 8, -25, 0)),
			("cameraBlockerMaterial", new Texture2D()));
		var mask = Skinned("Mask", pivot).gameObject;
		mask.AddComponent<MMMirrorStyleController>().target = mask;
		// Frame is a root object at z -10 whose renderer has no materials, so its listing shows
		// the renderer as on with an empty material list.
		var frame = Make("Frame", null, 0, 0, -10);
		frame.AddComponent<Renderer>();
		frame.AddComponent<MMAltMirrorStyleController>();
	}

	static void Yorick()
	{
		var pivot = Puppet<YorickPreferences, YorickWelcomeSplash, YorickCameraController, YorickFillLightController,
			YorickHighlightController, YorickEyeLight, YorickBackdropController, YorickFloatingController, YorickArrowsToLook, YorickPupilController>();
		Add<YorickRegister>(Make("Register"), ("mySkin", new GUISkin()), Style());
		var puppet = pivot.transform.parent.gameObject;
		puppet.AddComponent<YorickAccessoriesController>();
		// Accessories returns the Accessories object, so its parent is yorick: the path is
		// Puppet/pivot/yorick/Skull/Base Bone, with the eyebrows at x -8 and 8, 30 above the bone.
		var bone = Make("Base Bone", Make("Skull", Accessories(pivot).transform.parent.gameObject));
		Make("Left Eyebrow", bone, -8, 30, 0);
		Make("Right Eyebrow", bone, 8, 30, 0);
		// The one Material object is shared by the mood controller and the Blocker renderer, whose
		// material setter keeps the reference, so a colour change through either shows in both.
		var blocker = Paint("Black", Color.black);
		Add<YorickMoodController>(puppet, ("cameraBlockerMaterial", blocker));
		var jaw = Make("Jaw", pivot, 0, -20, 0);
		Add<YorickJawController>(jaw, ("transformToPivot", jaw.transform));
		Make("Blocker", null, 0, 0, 50).AddComponent<Renderer>().material = blocker;
	}

	static void Components()
	{
		var preferences = Make("Preferences");
		var puppet = Make("Puppet");
		var floating = Add<FloatingToggler>(puppet, ("preferencePanelName", "Floating"));
		var accessories = new List<Accessory>();
		foreach (var name in new[] { "Horns", "Iron crown", "Piratical garb" })
		{
			accessories.Add(new Accessory { title = name, @object = Make(name, puppet, 0, 20, 0) });
		}
		var toggler = Add<AccessoryToggler>(puppet, ("preferencePanelName", "Accessories"), ("accessories", accessories.ToArray()));
		var camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		var cameraPanel = Add<CameraController>(camera, ("preferencePanelName", "Camera"));
		var mask = Add<PreferencePanel>(preferences, ("preferencePanelName", "Mask Style"));
		// The manager gets the panels in this order: Accessories, Camera, Floating, then Mask
		// Style.
		Add<PreferencePanelManager>(preferences, ("preferencePanels", new List<PreferencePanel> { toggler, cameraPanel, floating, mask }));
		Add<SmoothFollow>(Make("Follow Camera", null, 0, 5, -10), ("target", puppet.transform));
		var spotlight = Lit("Spotlight");
		spotlight.transform.localPosition = new Vector3(50, 50, -50);
		spotlight.AddComponent<Rigidbody>();
		Add<SmoothLookAt>(spotlight, ("target", puppet.transform));
		var title = Make("Title");
		Add<TimedObjectDestructor>(title, ("timeOut", 3f), ("detachChildren", true));
		Make("Subtitle", title, 0, -20, 0);
	}
}
