/*
 * Checks the edge cases behind the jobs: wire order, reach limits, later floors and the second
 * series, star thresholds, keeping the best time, mine range, and bombs hidden in the second
 * series. Each test starts with hraj and reads state back through ukaz.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class Pravidla : HraTest {
	[Fact]
	public void Draty_spatny_prvni_strih_vybuchne_a_znovu_strizeny_ne () {
		// In training, cutting black first explodes the bomb, and the scene reloads 5.1 s later.
		hraj("trenink");
		Assert.Contains("\"You find a way to defuse the bomb.\"", ukaz("_text"));
		dal(dratySKlestemi);
		strihni("dCerna");
		Assert.Contains("\"-> Restart\"", ukaz("_text"));
		Assert.Contains("scene trenink", dal("wait 5.1"));

		hraj("menu", "click level2");
		dal(dratySKlestemi);
		strihni("dZelena");
		// Clicking kleste between cuts keeps the order going: the message stays the same until
		// violet completes the defuse.
		dal("click kleste");
		strihni("dCerna");
		dal("click kleste");
		Assert.Contains("\"Cut the wires in the correct order.\"", ukaz("_text"));
		strihni("dFialova");
		Assert.Contains("\"OK - ", ukaz("_text"));
	}

	[Fact]
	public void Dvere_mimo_dosah_a_dalsi_patra () {
		// Door 1 from 2 units gives no Wrong message, so a door out of reach ignores clicks.
		hraj("menu", "click level1", "goto 1 2", "click 1");
		Assert.DoesNotContain("Wrong", ukaz("_text"));

		// level6 targets rooms 46 to 89 and shuffles the labels after the first 44, so they no
		// longer run 45 to 89 in order.
		hraj("menu", "click level6");
		Assert.InRange(int.Parse(pokoj()), 46, 89);
		Assert.Equal(89, stitky().Distinct().Count());
		Assert.NotEqual(Enumerable.Range(45, 45).Select(i => "" + i), stitky().Skip(44));

		// In level11 the right door leads to obyvak with levels=22, and defusing there stores c22.
		hraj("menu", "click level11");
		string dvere = "" + (Array.IndexOf(stitky(), pokoj()) + 1);
		string v = dal("goto " + dvere, "click " + dvere, "prefs");
		Assert.Contains("scene obyvak", v);
		Assert.Contains("levels=22", v);
		Assert.Contains("\"Find and defuse of the bomb in the Room\"", ukaz("_text"));
		Assert.Contains("c22=", dal("wait 0.1", "click naslapna", "prefs"));
	}

	[Fact]
	public void Hvezdy_za_0_1_19_20_29_30 () {
		// Worked: the times 0, 1, 19, 20, 29 and 30 go to levels 1 to 6 and 11 to 66, and the lit
		// stars are 0, 1, 1, 1, 2 and 3, the same in both series.
		string[] prvni = { "1", "2", "3", "4", "5", "6" }, druha = { "11", "22", "33", "44", "55", "66" };
		int[] casy = { 0, 1, 19, 20, 29, 30 }, hvezdy = { 0, 1, 1, 1, 2, 3 };
		for (int i = 0; i < 6; i++) {
			PlayerPrefs.SetInt("c" + prvni[i], casy[i]);
			PlayerPrefs.SetInt("c" + druha[i], casy[i]);
		}
		hraj("menu");
		for (int i = 0; i < 6; i++)
			foreach (string n in new[] { prvni[i], druha[i] })
				Assert.Equal(hvezdy[i], new[] { "*", "**", "***" }.Count(h => ukaz("level" + n + h).Contains("Renderer enabled")));
		// level2.cs counts 20 as two stars, where level.cs shows one.
		Assert.Contains("\"9/20\"", ukaz("text_levex"));
		Assert.Contains("\"9/16\"", ukaz("text_levexx"));
		// c1 at 0 keeps zamek2 shown, while c2 at 1 opens zamek3.
		Assert.StartsWith("zamek2 active", ukaz("zamek2"));
		Assert.StartsWith("zamek3 inactive", ukaz("zamek3"));
		Assert.StartsWith("zamek9 active", ukaz("zamek9"));
	}

	[Fact]
	public void Nejlepsi_cas_jen_kdyz_je_lepsi () {
		PlayerPrefs.SetInt("c5", 150);
		// A stored 150 survives a fresh defuse, so the stored time is replaced only by a better
		// one.
		Assert.Contains("c5=150", hraj("menu", "click level5", "click naslapna", "prefs"));
	}

	[Fact]
	public void Mina_vybuchne_do_1_5_krome_levelu_0 () {
		// At 1.6 units the mine does not explode. In training, reached through mTrenink with kles
		// sent to hrac, the detector shows 0 and the mine does not explode even at 1 unit.
		hraj("menu", "click level5", "goto _detektor", "click _detektor", "click __kufr", "click kdetektor", "goto naslapna 1.6", "wait 0.1");
		Assert.DoesNotContain("Restart", ukaz("_text"));

		hraj("menu", "click mTrenink", "send animace doTrenink", "send hrac kles", "goto naslapna 1", "wait 0.1");
		Assert.Contains("\"0\"", ukaz("detektorText"));
		Assert.DoesNotContain("Restart", ukaz("_text"));
	}

	[Fact]
	public void Druha_serie_skryje_bomby_prvni () {
		hraj("menu", "click level11");
		// In level11 none of the three first-series bombs is active.
		Assert.All(new[] { "bomba1", "bomba2", "bomba3" }, b => Assert.StartsWith(b + " inactive", ukaz(b)));
	}
}
