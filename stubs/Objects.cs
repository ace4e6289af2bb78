// A stand-in for the game engine's objects and components, written for this project's scripts; not the engine's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		/// <summary>
		/// Only this conversion treats a destroyed object as gone: == is not overloaded here, so a
		/// destroyed object still compares unequal to null, unlike in the engine.
		/// </summary>
		public static implicit operator bool(Object o) => o != null && !o.destroyed;

		// Takes effect at the end of the frame, as in the engine.
		public static void Destroy(Object o) => Player.destroys.Add(o);

		public static void DestroyObject(Object o) => Destroy(o);
	}

	public sealed class GameObject : Object
	{
		public bool active = true;

		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public Transform transform { get; }

		public void SetActiveRecursively(bool state)
		{
			active = state;
			foreach (var child in transform.children) child.gameObject.SetActiveRecursively(state);
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T AddComponent<T>() where T : Component, new()
		{
			Player.constructing = true;
			T component;
			try
			{
				// Only the constructor and field initializers run here; the engine's AddComponent
				// also calls Awake before returning.
				component = new T { gameObject = this };
			}
			finally
			{
				Player.constructing = false;
			}
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time) => Player.invokes.Add((this, methodName, Time.time + time));
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// Relinks only; the local values stay as they are.
		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 localEulerAngles
		{
			get => localRotation.eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value);
		}

		public Transform Find(string path)
		{
			var found = this;
			foreach (var part in path.Split('/'))
			{
				found = found.children.FirstOrDefault(child => child.gameObject.name == part);
				if (found == null) return null;
			}
			return found;
		}

		public void LookAt(Transform target) => LookAt(target.position);

		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

		public void DetachChildren()
		{
			foreach (var child in children.ToArray())
			{
				var p = child.position;
				var r = child.rotation;
				child.parent = null;
				child.localPosition = p;
				child.localRotation = r;
			}
		}
	}

	public class Light : Behaviour
	{
		public Color color = Color.white;
		public float intensity = 1;
	}

	public class Renderer : Component
	{
		public bool enabled = true;

		Material[] list = new Material[0];

		public Material material
		{
			get => list.Length > 0 ? list[0] : null;
			set
			{
				if (list.Length == 0) list = new Material[1];
				list[0] = value;
			}
		}

		public Material[] materials
		{
			get => (Material[])list.Clone();
			set => list = (Material[])value.Clone();
		}
	}

	public class ParticleRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Texture2D : Object
	{
	}

	public class Mesh : Object
	{
		Vector3[] points = new Vector3[0];

		public Vector3[] vertices
		{
			get => (Vector3[])points.Clone();
			set => points = (Vector3[])value.Clone();
		}

		public int vertexCount => points.Length;

		public void RecalculateBounds()
		{
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;

		Mesh own;

		// The filter's own copy of the shared mesh, made on first use.
		public Mesh mesh
		{
			get
			{
				if (own == null || sharedMesh != own)
				{
					own = new Mesh { name = sharedMesh.name + " (Instance)", vertices = sharedMesh.vertices };
					sharedMesh = own;
				}
				return own;
			}
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public class Camera : Behaviour
	{
		public float nearClipPlane = 0.3f;

		/// <summary>
		/// Takes the first active object with any Camera, ignoring the camera's enabled flag and
		/// tag, whereas the engine returns the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => Player.objects.Where(o => o.active).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		// A 60 degree vertical view; the point's z is its distance in front of the camera.
		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			var halfHeight = (float)Math.Tan(30 * Mathf.Deg2Rad) * point.z;
			var halfWidth = halfHeight * Screen.width / Screen.height;
			var local = new Vector3((point.x / Screen.width * 2 - 1) * halfWidth, (point.y / Screen.height * 2 - 1) * halfHeight, point.z);
			return transform.position + transform.rotation * local;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is dropped here, so adding a component adds nothing it requires, unlike the
		/// engine, which adds the required component too.
		/// </summary>
		public RequireComponent(Type type)
		{
		}
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
