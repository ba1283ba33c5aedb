// A plain stand-in for the Unity engine, not the engine: the components that src/ gets, holding only their state.
using System.Collections.Generic;
using System.Linq;
using static System.FormattableString;

namespace UnityEngine {

	public class Material {
		public Color color = Color.white;
	}

	public class GUIElement : Behaviour { }

	public class GUIText : GUIElement {
		public string text = "";
		public Material material = new Material();
		public override string ToString () { return "GUIText \"" + text + "\" " + (enabled ? "enabled " : "disabled ") + material.color; }
	}

	public class GUITexture : GUIElement { }

	public class TextMesh : Component {
		public string text = "";
		public override string ToString () { return "TextMesh \"" + text + "\""; }
	}

	public class Renderer : Behaviour { }
	public class SpriteRenderer : Renderer { }

	public class Collider : Behaviour { }
	public class BoxCollider : Collider { }
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }

	public class Camera : Behaviour {
		public float depth;
		public float farClipPlane = 1000;
		public override string ToString () { return Invariant($"{base.ToString()} depth {depth} far {farClipPlane}"); }
	}

	public class AudioSource : Behaviour {
		public bool mute;
		public float volume = 1;
		string state = "stopped";
		/// <summary>
		/// Play only records a state that ToString prints, and no sound plays, unlike Unity.
		/// </summary>
		public void Play () { state = "playing"; }
		public void Pause () { state = "paused"; }
		public void Stop () { state = "stopped"; }
		public override string ToString () { return Invariant($"{base.ToString()} {state}{(mute ? " muted" : "")} volume {volume}"); }
	}

	public class Animator : Behaviour {
		Dictionary<string, object> parameters = new Dictionary<string, object>();
		/// <summary>
		/// Parameters are only stored for ToString. Unlike Unity, they drive no transitions and
		/// raise no animation events.
		/// </summary>
		public void SetInteger (string name, int value) { parameters[name] = value; }
		public void SetBool (string name, bool value) { parameters[name] = value; }
		public override string ToString () { return base.ToString() + string.Concat(parameters.Select(p => " " + p.Key + "=" + p.Value)); }
	}
}
