using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part of a run: loads scenes, plays frames of 0.02 s and turns typed commands into the
/// engine's messages (mouse, keys, movement, collisions and animation events).
/// </summary>
public static class Hra {
	static HashSet<MonoBehaviour> spustene = new HashSet<MonoBehaviour>();

	public static bool konec { get { return Application.quit; } }

	/// <summary>Loads the scene and runs Start, then any scene that a Start asked for.</summary>
	public static void nacti (string scena) {
		Application.quit = false;
		Application.levelToLoad = scena;
		dokonci();
	}

	static void dokonci () {
		while (Application.levelToLoad != null && !Application.quit) {
			string scena = Application.levelToLoad;
			Application.levelToLoad = null;
			spustene.Clear();
			GameObject.all.Clear();
			Console.WriteLine("scene " + scena);
			Sceny.postav(scena);
			spust();
		}
	}

	/// <summary>Start, once, for each behaviour of an active object, in the order the scene lists them.</summary>
	static void spust () {
		foreach (var o in GameObject.all.ToList())
			foreach (var s in o.components.OfType<MonoBehaviour>().ToList())
				if (o.activeSelf && spustene.Add(s))
					GameObject.Call(s, "Start", null);
	}

	static bool vScene (GameObject o) { return o != null && o.activeSelf && GameObject.all.Contains(o); }

	/// <summary>One frame: Start for newly active behaviours, the mouse messages to cil, Update, then a scene load.</summary>
	static void snimek (GameObject cil, params string[] mys) {
		spust();
		foreach (string zprava in mys)
			if (vScene(cil))
				cil.Send(zprava, null);
		foreach (var o in GameObject.all.ToList())
			if (o.activeSelf)
				o.Send("Update", null);
		Input.mousePressed = false;
		Input.key = null;
		dokonci();
	}

	static GameObject najdi (string jmeno) { return GameObject.all.FirstOrDefault(o => o.name == jmeno); }

	/// <summary>The player (kamera_hrac and CameraPivot), or another object, stands vzdalenost before cil, facing it.</summary>
	static void postav (string[] kdo, string cil, float vzdalenost) {
		foreach (string k in kdo) {
			var t = najdi(k).transform;
			t.position = najdi(cil).transform.position - t.forward * vzdalenost;
		}
	}

	static bool klikatelny (GameObject o) {
		return vScene(o) && o.components.OfType<Behaviour>().Any(k => k.enabled && (k is Collider || k is Collider2D || k is GUIElement));
	}

	static float cislo (string[] p, int i, float jinak) { return p.Length > i ? float.Parse(p[i], CultureInfo.InvariantCulture) : jinak; }

	/// <summary>Carries out one typed command; see the README for the list.</summary>
	public static void prikaz (string radek) {
		string[] p = radek.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0 || konec)
			return;
		switch (p[0]) {
			case "click":
				var cil = najdi(p[1]);
				if (!klikatelny(cil)) {
					Console.WriteLine("nothing to click: " + p[1]);
					break;
				}
				Input.mouseHeld = Input.mousePressed = true;
				snimek(cil, "OnMouseDown", "OnMouseOver");
				Input.mouseHeld = false;
				snimek(cil, "OnMouseOver", "OnMouseUp", "OnMouseExit");
				break;
			case "key":
				Input.key = Enum.Parse<KeyCode>(p[1]);
				snimek(null);
				break;
			case "wait":
				for (int i = (int)Math.Round(cislo(p, 1, 0) / Time.frame); i > 0 && !konec; i--)
					snimek(null);
				break;
			case "goto":
				postav(new[] { "kamera_hrac", "CameraPivot" }, p[1], cislo(p, 2, 1));
				break;
			case "move":
				postav(new[] { p[1] }, p[2], cislo(p, 3, 0));
				break;
			case "hit":
				najdi(p[1]).Send("OnCollisionEnter", new Collision { gameObject = najdi(p[2]) });
				dokonci();
				break;
			case "send":
				object hodnota = null;
				if (p.Length > 3)
					hodnota = int.TryParse(p[3], out int n) ? n : cislo(p, 3, 0);
				najdi(p[1]).SendMessage(p[2], hodnota);
				dokonci();
				break;
			case "show":
				var o = najdi(p[1]);
				Console.WriteLine(o == null ? "no object " + p[1] : o.name + (o.activeSelf ? " active: " : " inactive: ") + string.Join(", ", o.components));
				break;
			case "prefs":
				foreach (var pref in PlayerPrefs.all)
					Console.WriteLine(pref.Key + "=" + pref.Value);
				break;
			default:
				Console.WriteLine("unknown command: " + radek);
				break;
		}
	}
}
