// A plain stand-in for the Unity engine, not the engine: math, input, time, preferences and the other statics src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using static System.FormattableString;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public override string ToString () { return Invariant($"({x:F1}, {y:F1}, {z:F1})"); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
		public static Color magenta { get { return new Color(1, 0, 1); } }
		public override string ToString () { return Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})"); }
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction * (1 / direction.magnitude); }
	}

	public struct RaycastHit {
		public Collider collider { get; internal set; }
	}

	public static class Physics {
		/// <summary>The nearest active object with an enabled collider on the ray within the distance; a collider counts as a sphere of radius 0.5 round its object.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float distance) {
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (var o in GameObject.all.Where(o => o.activeSelf)) {
				var c = o.GetComponent<Collider>();
				if (c == null || !c.enabled)
					continue;
				Vector3 to = o.transform.position - ray.origin;
				float along = to.x * ray.direction.x + to.y * ray.direction.y + to.z * ray.direction.z;
				if (along < 0 || along > distance || along >= nearest || Vector3.Distance(ray.direction * along, to) > 0.5f)
					continue;
				nearest = along;
				hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
	}

	public enum KeyCode { Escape, LeftArrow, RightArrow }

	public static class Input {
		/// <summary>Set by the host for each frame: the left button held, pressed in this frame, and the key held.</summary>
		internal static bool mouseHeld, mousePressed;
		internal static KeyCode? key;
		public static bool GetKey (string name) { return name == "mouse 0" && mouseHeld; }
		public static bool GetKey (KeyCode code) { return key == code; }
		/// <summary>A key is held for one frame only, so it is down whenever it is held.</summary>
		public static bool GetKeyDown (KeyCode code) { return key == code; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mousePressed; }
	}

	public static class Time {
		internal static float frame = 0.02f;
		public static float timeScale = 1;
		public static float deltaTime { get { return frame * timeScale; } }
	}

	/// <summary>Kept in memory for the whole run of the program; a key holds an int or a string.</summary>
	public static class PlayerPrefs {
		internal static SortedDictionary<string, object> all = new SortedDictionary<string, object>();
		public static int GetInt (string key) { return GetInt(key, 0); }
		public static int GetInt (string key, int defaultValue) { return all.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
		public static string GetString (string key, string defaultValue) { return all.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
		public static void SetInt (string key, int value) { all[key] = value; }
		public static void SetString (string key, string value) { all[key] = value; }
		public static void DeleteAll () { all.Clear(); }
	}

	public static class Random {
		static System.Random random = new System.Random();
		/// <summary>The upper bound is excluded.</summary>
		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public static class Application {
		/// <summary>The scene the host loads after the current frame, and whether the run has ended.</summary>
		internal static string levelToLoad;
		internal static bool quit;
		public static void LoadLevel (string name) { levelToLoad = name; }
		public static void Quit () {
			Console.WriteLine("quit");
			quit = true;
		}
	}

	public static class QualitySettings {
		/// <summary>Nothing is rendered here, so the level changes nothing.</summary>
		public static void SetQualityLevel (int index) { }
	}

	public static class RenderSettings {
		public static float fogEndDistance;
	}
}
