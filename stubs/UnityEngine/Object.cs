// Stand-in for the Unity engine: objects, components and the messages that the engine sends to scripts by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only null tests false here. In Unity a destroyed object also tests false.
		/// </summary>
		public static implicit operator bool(Object o) { return o != null; }

		/// <summary>Clones a GameObject, in the scene or a prefab, with its components, and sends Awake at once.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject;
			// The copy keeps the original's name, unlike Unity, which adds "(Clone)".
			GameObject copy = new GameObject(source.name) { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components.Skip(1))
			{
				Component clone = c.Copy();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			copy.Wake();
			return copy as T;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		/// <summary>The objects of the loaded scene, in the order they came.</summary>
		public static List<GameObject> scene = new List<GameObject>();

		public string tag = "Untagged";
		public bool kept;
		public List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string name) : this(name, true) { }

		/// <summary>With inScene false the object is a prefab: it waits to be instantiated.</summary>
		public GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inScene)
				scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject FindWithTag(string tag)
		{
			return scene.FirstOrDefault(g => g.tag == tag);
		}

		/// <summary>
		/// A message with no matching method, or with a different argument count, is skipped
		/// silently. Unity by default logs an error when no receiver is found.
		/// </summary>
		public void SendMessage(string message, params object[] args)
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				b.Send(message, args);
		}

		internal void Wake()
		{
			SendMessage("Awake");
			foreach (AudioSource source in components.OfType<AudioSource>())
				if (source.playOnAwake)
					source.Play();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
		public Animation animation { get { return gameObject.GetComponent<Animation>(); } }

		public Component GetComponent(string type)
		{
			return gameObject.components.FirstOrDefault(c => c.GetType().Name == type);
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				bool was = on;
				on = value;
				// Turning a behaviour off sends nothing here, unlike Unity, which sends OnDisable.
				if (on && !was)
					(this as MonoBehaviour)?.Send("OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Send(string message, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetParameters().Length == args.Length)
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 forward { get { return rotation * new Vector3(0, 0, 1); } }

		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}
	}
}
