// Stand-in for the Unity engine: objects, components and the messages Unity sends to scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object equals null and tests false.
		static bool alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return alive(a) || alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return alive(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>
		/// Destruction takes effect at once here, whereas Unity destroys the object after the
		/// current frame's update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!alive(obj))
				return;
			obj.destroyed = true;
			if (obj is GameObject go) {
				GameObject.scene.Remove(go);
				foreach (Component c in go.components)
					c.destroyed = true;
			}
		}

		// Copies a GameObject, prefab or not, into the scene as "<name>(Clone)".
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject from = original as GameObject;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = from.transform.localScale;
			foreach (Component c in from.components)
				if (!(c is Transform))
					copy.add((Component)c.MemberwiseClone());
			foreach (Component c in copy.components)
				c.send("Awake");
			return copy as T;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = add(new Transform());
			scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }

		/// <summary>
		/// Only Awake is sent here, whereas Unity also calls OnEnable on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = add(new T());
			if (active && scene.Contains(this))
				c.send("Awake");
			return c;
		}

		internal T add<T>(T c) where T : Component
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T found)
					return found;
			return null;
		}

		public static GameObject Find(string name)
		{
			return scene.Find(g => g.active && g.name == name);
		}

		/// <summary>
		/// A message that no component handles is silently ignored here, whereas Unity's default
		/// SendMessage logs an error when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				c.send(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		// Calls a message method found by name, private or public, with or without its argument.
		internal void send(string message, object value = null)
		{
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try {
				m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				// Unity logs a script's exception and goes on with the frame.
				Debug.LogError(e.InnerException);
			}
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) { Host.step(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		// There is no parent hierarchy, so local equals world.
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}
}
