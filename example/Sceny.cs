/*
 * Builds a scene's objects from text lines. radky picks the list for a scene name, and menu and
 * mise yield the lines. postav turns each line into a GameObject and adds the named components,
 * finding each type by reflection in UnityEngine and then in the game's scripts. Field settings
 * are gathered while the objects are made and set only once all objects exist, so a value may name
 * an object listed further down.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part of each scene: the objects its scripts find by name or a player clicks, one a line:
/// the name, then its components (-Comp starts disabled, +AudioSource plays), each followed by the
/// inspector fields set on it (pole=hodnota; an object's name stands for that object or its component).
/// </summary>
public static class Sceny {

	static IEnumerable<string> menu () {
		string texty = "trenink mise nastaveni zJazyk vJazyk zvuk vzvuk kvalita vkvalita vCitliv Citliv";
		// The main menu script gets one field per text object, each naming the object of the same
		// name; in the second pass a field of component type gets that object's component, e.g.
		// its TextMesh.
		yield return "animace Animator +AudioSource mozekMenu" + string.Concat(texty.Split(' ').Select(t => " " + t + "=" + t));
		foreach (string t in texty.Split(' '))
			yield return t + " TextMesh";
		foreach (string t in "1-2 2-1 2-3 3-2 3-4 4-3 1-4 4-1 mMise mTrenink tKvalitaTyp tCitlivL tCitlivP mExit tJazykTyp tHudbaTyp".Split(' '))
			yield return t + " BoxCollider mMenu";
		// A colon joins name and type, so "load:GUIText" becomes the line "load GUIText".
		foreach (string t in "zamecek textura:Animator load:GUIText camera1:Camera camera2:Camera camera3:Camera text_levex:TextMesh text_levexx:TextMesh".Split(' '))
			yield return t.Replace(':', ' ');
		foreach (string n in "1 2 3 4 5 6 7 8 11 22 33 44 55 66 77 111 222".Split(' ')) {
			// For n = 5 this yields "level5 BoxCollider level co=5 h1=level5* h2=level5**
			// h3=level5***". The three star objects built just after it are found by name in the
			// second pass.
			yield return "level" + n + " BoxCollider level co=" + n + " h1=level" + n + "* h2=level" + n + "** h3=level" + n + "***";
			// h runs through "*", "**" and "***", one object each, and each has its Renderer
			// disabled.
			for (string h = "*"; h.Length < 4; h += "*")
				yield return "level" + n + h + " -Renderer";
		}
		foreach (string n in "1 2 3".Split(' '))
			yield return "levl" + n + " BoxCollider level";
		foreach (string n in "2 3 4 5 6 7 8 9 11 22 33 44 55 66 77 99 111 222 333 999".Split(' '))
			yield return "zamek" + n;
		// The loop above already made an object named level2, and the name lookups in postav take
		// the first match, so fields naming level2 reach that earlier object.
		yield return "level2 level2";
	}

	static IEnumerable<string> mise () {
		// _text and _odpocet are listed only after hrac, which works because fields are set once
		// every object exists.
		yield return "hrac hrac tText=_text odpocet=_odpocet";
		foreach (string t in new[] {
			"_text GUIText", "_odpocet GUIText", "GUI", "PlayerSetup",
			"kamera_hrac Camera +AudioSource mute=True kolize", "CameraPivot +AudioSource mute=True",
			"Cocoon +AudioSource", "pip +AudioSource mute=True", "pip3 +AudioSource mute=True", "pip4 +AudioSource mute=True",
			"Head AudioSource", "kino +AudioSource", "exploze Animator AudioSource",
			"kefekt", "kbomba_kufr1", "kbomba_kufr2", "kbomba_chem", "_level11", "_nahoda_kufr2", "polda", "_nahoda",
			"_nahoda_kufr", "_level4atd", "BOMBY", "2patro", "exit BoxCollider do_menu", "ok -BoxCollider do_menu",
			"_nastenka -BoxCollider", "_nastenka2 -BoxCollider", "_nastenka3 -BoxCollider",
			"mp -GUITexture", "mt1 -GUIText", "mt2 -GUIText", "mt3 -GUIText", "Base SpriteRenderer", "Stick SpriteRenderer",
			"kdynamit_drat dynamit_drat dynamit=dynamit_drat_displej", "dynamit_drat BoxCollider dynamit_drat dynamit=dynamit_drat_displej",
			"dynamit_drat_displej TextMesh", "koloz -Renderer",
			"dZelena Renderer BoxCollider", "dCerna Renderer BoxCollider", "dFialova Renderer BoxCollider",
			"dZluta Renderer BoxCollider", "dModra Renderer BoxCollider", "dCervena Renderer BoxCollider",
			"__kufr GUITexture kufr", "kufr -GUITexture", "kkleste -GUITexture -BoxCollider2D kleste", "kpanel -GUITexture -BoxCollider2D",
			"kdetektor -GUITexture -BoxCollider2D detektor", "kleste -GUITexture -BoxCollider2D kleste",
			"panel -GUITexture -BoxCollider2D", "panel_text -GUIText",
			"_kleste BoxCollider kliknuto co=kleste", "_panel BoxCollider kliknuto co=panel", "_detektor BoxCollider kliknuto co=detektor",
			"detekce", "detektorText TextMesh", "naslapna BoxCollider naslapok", "kliknuto BoxCollider kliknuto co=naslapna",
			"suplik Animator BoxCollider kliknuto animovat=1 co=suplik", "dverekancl Animator BoxCollider dverekancl",
			"keypad BoxCollider keypad", "aim GUITexture",
			"dodavka BoxCollider dodavka", "robot", "robotCam Camera", "zel -GUITexture",
			"bomba_kufr3 kufr3", "koule", "zem", "_tle -GUITexture", "tle -GUIText",
			"generace_bomb generace_bomb kolik=3 bomba1=bomba1 bomba2=bomba2 bomba3=bomba3", "bomba1", "bomba2", "bomba3",
			"generator generator" })
			yield return t;
		foreach (string t in "tlam tlap tlbm tlbp tlcm tlcp tll tlr tlu tldd tlg".Split(' '))
			yield return t + " -GUIText";
		foreach (string t in "_tlam _tlap _tlbm _tlbp _tlcm _tlcp _tll _tlr _tlu _tld _tlg".Split(' '))
			yield return t + " -GUITexture";
		// Objects named 1 to 89. text=i follows TextMesh, so it sets that component's text field,
		// e.g. "7".
		for (int i = 1; i < 90; i++)
			yield return i + " TextMesh text=" + i + " BoxCollider nalezeno";
	}

	static IEnumerable<string> radky (string scena) {
		switch (scena) {
			case "logo": return new[] { "logo AudioSource logo" };
			case "menu": return menu();
			case "skore": return new[] { "esc esc" };
			// The four mission scenes share one list. Any other name throws instead of building an
			// empty scene.
			case "foun": case "trenink": case "obyvak": case "kancl": return mise();
		}
		throw new ArgumentException("no scene " + scena);
	}

	/// <summary>Builds the scene's objects 10 units apart in a row, then sets the inspector fields.</summary>
	public static void postav (string scena) {
		// Pairs of a component and its "field=value" token, applied after all lines are built.
		var pole = new List<(Component, string)>();
		foreach (string radek in radky(scena)) {
			string[] casti = radek.Split(' ');
			var o = new GameObject(casti[0]);
			// The constructor has already added the object to GameObject.all, so the first object
			// stands at x = 10, the second at x = 20, and so on.
			o.transform.position = new Vector3(10 * GameObject.all.Count, 0, 0);
			// A field given before any component name goes to the Transform.
			Component k = o.transform;
			foreach (string c in casti.Skip(1)) {
				// A field token belongs to the component added last on the line.
				if (c.Contains('=')) {
					pole.Add((k, c));
					continue;
				}
				string typ = c.TrimStart('-', '+');
				// "-BoxCollider" is trimmed to BoxCollider and found as UnityEngine.BoxCollider. A
				// name not in UnityEngine, such as mozekMenu, is looked up in Assembly-CSharp.
				k = o.AddComponent(Type.GetType("UnityEngine." + typ + ", UnityEngine") ?? Type.GetType(typ + ", Assembly-CSharp"));
				// The - prefix casts to Behaviour and the + prefix to AudioSource, so each is only
				// valid on those types; any other type throws InvalidCastException.
				if (c[0] == '-')
					((Behaviour)k).enabled = false;
				if (c[0] == '+')
					((AudioSource)k).Play();
			}
		}
		foreach (var (k, c) in pole) {
			string[] p = c.Split('=');
			var f = k.GetType().GetField(p[0]);
			// This is null when the value is a literal such as "3" or "True" and no object has
			// that name.
			var o = GameObject.all.FirstOrDefault(x => x.name == p[1]);
			// A GameObject field gets the object itself. A field of a component type gets that
			// object's first component of the type. Anything else is converted from the string,
			// e.g. "mute=True" becomes true and "kolik=3" becomes the field's type with value 3.
			f.SetValue(k, f.FieldType == typeof(GameObject) ? o : typeof(Component).IsAssignableFrom(f.FieldType) ? o.GetComponent(f.FieldType) : Convert.ChangeType(p[1], f.FieldType));
		}
	}
}
