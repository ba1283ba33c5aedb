using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the game as the start does, with no saved preferences, and reads what it prints.</summary>
public abstract class HraTest {
	protected HraTest () { PlayerPrefs.DeleteAll(); }

	protected static string hraj (string scena, params string[] prikazy) {
		var vystup = new StringWriter();
		Console.SetOut(vystup);
		Hra.nacti(scena);
		return vystup + dal(prikazy);
	}

	/// <summary>Further commands in the scene loaded now.</summary>
	protected static string dal (params string[] prikazy) {
		var vystup = new StringWriter();
		Console.SetOut(vystup);
		foreach (string p in prikazy)
			Hra.prikaz(p);
		return vystup.ToString();
	}

	/// <summary>The show line of an object in the scene loaded now.</summary>
	protected static string ukaz (string jmeno) { return dal("show " + jmeno).Trim(); }

	/// <summary>In a mission: picks up the pliers, opens the wire view and takes the pliers from the case.</summary>
	protected static readonly string[] dratySKlestemi = { "goto _kleste", "click _kleste", "goto dynamit_drat", "click dynamit_drat", "click __kufr", "click kkleste" };

	protected static string strihni (string drat) { return dal("goto " + drat, "wait 0.1", "click kleste"); }

	/// <summary>The labels of the doors 1 to 89 in the scene loaded now.</summary>
	protected static string[] stitky () { return Enumerable.Range(1, 89).Select(i => GameObject.Find("" + i).GetComponent<TextMesh>().text).ToArray(); }

	protected static string pokoj () { return GameObject.Find("hrac").GetComponent<hrac>().pokoj; }
}
