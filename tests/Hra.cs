using System;
using System.IO;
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
}
