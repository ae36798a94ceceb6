// A plain stand-in for the Unity engine: scene objects and their components, only the members that
// src/ and the start call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object {
		public string name;
	}

	public sealed class GameObject : Object {
		/// <summary>Every object of the loaded scene, in the order they were made.</summary>
		public static List<GameObject> scene = new List<GameObject>();
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			scene.Add(this);
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component
		{
			return GetComponent(typeof(T)) as T;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>A name with '/' is a path down the parents, e.g. "Nordwald/3D-Text".</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			return scene.Find(g =>
			{
				Transform t = g.transform;
				int i = parts.Length - 1;
				while(i >= 0 && t != null && t.gameObject.name == parts[i])
				{
					t = t.parent;
					i--;
				}
				return i < 0;
			});
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.FindAll(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>The turns given to Rotate, in degrees about x, y and z.</summary>
		public Vector3 eulerAngles;
		public Transform parent;

		public void Rotate(Vector3 axis, float angle)
		{
			eulerAngles += new Vector3(axis.x * angle, axis.y * angle, axis.z * angle);
		}
	}

	/// <summary>Draws nothing; keeps the material that the screen would show.</summary>
	public class Renderer : Component {
		public Material material = new Material(null);
	}

	public class LineRenderer : Renderer {
		public Color startColor, endColor;
		public float startWidth, endWidth;
		public Vector3[] positions = new Vector3[2];

		public void SetColors(Color start, Color end)
		{
			startColor = start;
			endColor = end;
		}

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}

		public void SetPosition(int index, Vector3 position)
		{
			positions[index] = position;
		}
	}

	public class TextMesh : Component {
		public string text;
	}

	/// <summary>Physics.Raycast hits only objects that have one; its footprint is the transform's.</summary>
	public class BoxCollider : Component {
	}

	public class Material : Object {
		public Shader shader;
		public Color color = Color.white;

		public Material(Shader shader)
		{
			this.shader = shader;
		}
	}

	public class Shader : Object {
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Texture : Object {
	}

	/// <summary>Holds no pixels: the start's icons and maps are blank placeholders known by name.</summary>
	public class Texture2D : Texture {
		public Texture2D(int width, int height)
		{
		}
	}

	public class GUISkin : Object {
	}
}
