// Stand-in for the Unity engine (UnityEngine), which is not rebuilt here: the scene objects and
// components that the game's scripts call, written from those calls, not from Unity's source.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Takes effect at the end of the frame; null does nothing.</summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null)
				Engine.Destroy(go);
		}

		/// <summary>Copies the object into the scene with fresh components that carry the
		/// original's public field values.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component part in source.components)
			{
				Component fresh = (Component)Activator.CreateInstance(part.GetType());
				foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					field.SetValue(fresh, field.GetValue(part));
				copy.Add(fresh);
			}
			Engine.Spawn(copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component part in components)
				if (part is T found)
					return found;
			return null;
		}

		public bool CompareTag(string tag)
		{
			return this.tag == tag;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		private Quaternion _rotation = Quaternion.identity;
		public Vector3 position;

		/// <summary>An assigned rotation is normalised.</summary>
		public Quaternion rotation
		{
			get { return _rotation; }
			set { _rotation = value.Normalized(); }
		}

		/// <summary>Moves in local space.</summary>
		public void Translate(float x, float y, float z)
		{
			Vector3 step = _rotation * new Vector3(x, y, z);
			position = new Vector3(position.x + step.x, position.y + step.y, position.z + step.z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}
	}

	public class Animation : Component
	{
		public string playing;

		/// <summary>Starts the clip; a clip that is already playing goes on, as in Unity.</summary>
		public void Play(string clip)
		{
			if (playing == clip)
				return;
			playing = clip;
			Engine.Print(gameObject.name + ": Animation.Play(" + clip + ")");
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}
}
