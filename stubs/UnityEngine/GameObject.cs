// A plain stand-in for the Unity engine, not the engine: scene objects, their components and messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class GameObject {
		/// <summary>The objects of the loaded scene, in the order the scene lists them.</summary>
		internal static List<GameObject> all = new List<GameObject>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public string name;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			all.Add(this);
		}

		public static GameObject Find (string name) {
			return all.FirstOrDefault(o => o.activeSelf && o.name == name);
		}

		/// <summary>
		/// Only the flag changes here. Unity also sends OnEnable or OnDisable to the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) { activeSelf = value; }

		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent (Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		/// <summary>
		/// Objects have no children in this stub, so only the object's own components are searched.
		/// Unity also searches its children.
		/// </summary>
		public T GetComponentInChildren<T> () where T : Component { return GetComponent<T>(); }

		public Transform transform { get { return GetComponent<Transform>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public void SendMessage (string methodName) { SendMessage(methodName, null); }
		public void SendMessage (string methodName, object value) {
			if (!Send(methodName, value))
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Calls the method on every script of the object; false when none has it.</summary>
		internal bool Send (string methodName, object value) {
			bool found = false;
			foreach (var script in components.OfType<MonoBehaviour>().ToList())
				found |= Call(script, methodName, value);
			return found;
		}

		/// <summary>Calls a script's method by name, private ones too; an exception in it is printed and play goes on.</summary>
		internal static bool Call (MonoBehaviour script, string methodName, object value) {
			var key = (script.GetType(), methodName);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = key.Item1.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			var p = m.GetParameters();
			try {
				m.Invoke(script, p.Length == 0 ? null : new[] { p[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, p[0].ParameterType) });
			} catch (Exception e) {
				var inner = e is TargetInvocationException ? e.InnerException : e;
				Console.WriteLine(inner.GetType().Name + ": " + inner.Message);
			}
			return true;
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T> () where T : Component { return gameObject.GetComponentInChildren<T>(); }
		public void SendMessage (string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage (string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public override string ToString () { return GetType().Name; }
	}

	public class Behaviour : Component {
		public bool enabled = true;
		public override string ToString () { return base.ToString() + (enabled ? " enabled" : " disabled"); }
	}

	public class MonoBehaviour : Behaviour { }

	public class Transform : Component {
		public Vector3 position;
		/// <summary>
		/// forward is a plain field with no rotation behind it, unlike Unity, where it follows the
		/// transform's rotation.
		/// </summary>
		public Vector3 forward = new Vector3(0, 0, 1);
		public void Translate (Vector3 translation) { position = position + translation; }
		public override string ToString () { return "Transform " + position; }
	}
}
