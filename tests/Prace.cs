/*
 * Each test starts a scene with hraj, goes on in the same run with dal, and reads objects back
 * through ukaz, whose text the asserts search for component states, quoted texts and numbers.
 * PlayerPrefs values set before hraj act as saved progress or settings, and the prefs command adds
 * the stored keys to the returned output. Tests follow a job from the intro and menu through a
 * mission to defusing or exploding, so later asserts in a test depend on the state the earlier
 * commands left.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of ../shared/JOBS.md, driven through the start's scenes and commands.</summary>
public class Prace : HraTest {
	[Fact]
	public void Intro_hraje_zvuk_a_nacte_menu () {
		string v = hraj("logo", "send logo zvuk", "show logo", "send logo menu");
		Assert.Contains("AudioSource enabled playing", v);
		Assert.EndsWith("scene menu", v.Trim());
	}

	[Fact]
	public void Nastaveni_menu_se_ulozi_a_ukazou_znovu () {
		// One click on tKvalitaTyp shows ULTRA; one more click below shows LOW after the menu is
		// loaded again, so the value outlives the scene reload.
		hraj("menu", "click tKvalitaTyp");
		Assert.Contains("\"ULTRA\"", ukaz("vkvalita"));
		dal("click tKvalitaTyp", "click tCitlivL", "click tJazykTyp", "click tHudbaTyp");
		hraj("menu");
		Assert.Contains("\"LOW\"", ukaz("vkvalita"));
		// Worked: one tCitlivL click gives 40 and two tCitlivP clicks then give 60, so each click
		// moves the sensitivity by 10, from a start of 50.
		Assert.Contains("\"40\"", ukaz("vCitliv"));
		Assert.Contains("\"Trenink\"", ukaz("trenink"));
		Assert.Contains("\"Nastaveni\"", ukaz("nastaveni"));
		// One tHudbaTyp click pauses the music on animace, and a second click below plays it
		// again.
		Assert.Contains("AudioSource enabled paused", ukaz("animace"));
		dal("click tHudbaTyp", "click tCitlivP", "click tCitlivP");
		Assert.Contains("AudioSource enabled playing", ukaz("animace"));
		Assert.Contains("\"60\"", ukaz("vCitliv"));
	}

	[Fact]
	public void Menu_se_pohybuje_a_spousti_trenink_mise_a_konec () {
		hraj("menu", "click 1-2");
		Assert.Contains("pohyb=1", ukaz("animace"));
		// Two RightArrow presses end at pohyb=2, and there mMise is inactive.
		dal("key RightArrow", "key RightArrow");
		Assert.Contains("pohyb=2", ukaz("animace"));
		Assert.StartsWith("mMise inactive", ukaz("mMise"));
		// The training and mission buttons set pohyb to -1 and -2, and the scene changes only when
		// doTrenink or doMise is sent to animace.
		dal("click mTrenink");
		Assert.Contains("pohyb=-1", ukaz("animace"));
		Assert.Contains("tma=1", ukaz("textura"));
		Assert.Contains("scene trenink", dal("send animace doTrenink"));

		// With kleste stored as 1, zamecek is hidden when the menu loads.
		PlayerPrefs.SetInt("kleste", 1);
		hraj("menu", "click mMise");
		Assert.StartsWith("zamecek inactive", ukaz("zamecek"));
		Assert.Contains("pohyb=-2", ukaz("animace"));
		Assert.Contains("scene foun", dal("send animace doMise"));
		Assert.Contains("subway", ukaz("_text"));
		// Exit also waits for its doExit message before quitting.
		Assert.Contains("quit", hraj("menu", "click mExit", "send animace doExit"));
	}

	[Fact]
	public void Vyber_levelu_ulozi_misi_a_meni_kameru () {
		// Starting level5 goes to scene foun and stores level=les and levels=5, which the prefs
		// command adds to the output.
		string v = hraj("menu", "click level5", "prefs");
		Assert.Contains("scene foun", v);
		Assert.Contains("level=les", v);
		Assert.Contains("levels=5", v);
		// level222 leads to the skore scene instead of a mission.
		Assert.Contains("scene skore", hraj("menu", "click level222"));
		// After levl3 is clicked and the menu reloads, camera3 sits at depth 2 above camera1 at
		// -1, so the camera choice is kept across loads.
		hraj("menu", "click levl3");
		hraj("menu");
		Assert.Contains("depth 2", ukaz("camera3"));
		Assert.Contains("depth -1", ukaz("camera1"));
	}

	[Fact]
	public void Postup_ukaze_hvezdy_a_otevre_zamky () {
		// Worked: c1 at 25 lights two stars, and c2 to c8 at 30 light three each, giving 2 + 7 × 3
		// = 23 in text_levex; c11 to c66 give 6 × 3 = 18 in text_levexx. With times on c1 and c2,
		// zamek2 and zamek3 are hidden.
		PlayerPrefs.SetInt("c1", 25);
		foreach (string c in "c2 c3 c4 c5 c6 c7 c8".Split(' '))
			PlayerPrefs.SetInt(c, 30);
		foreach (string c in "c11 c22 c33 c44 c55 c66".Split(' '))
			PlayerPrefs.SetInt(c, 30);
		hraj("menu");
		Assert.Contains("Renderer enabled", ukaz("level1*"));
		Assert.Contains("Renderer enabled", ukaz("level1**"));
		Assert.Contains("Renderer disabled", ukaz("level1***"));
		Assert.StartsWith("zamek2 inactive", ukaz("zamek2"));
		Assert.StartsWith("zamek3 inactive", ukaz("zamek3"));
		Assert.Contains("\"23/20\"", ukaz("text_levex"));
		Assert.Contains("\"18/16\"", ukaz("text_levexx"));
		Assert.StartsWith("zamek9 inactive", ukaz("zamek9"));
		Assert.StartsWith("zamek99 inactive", ukaz("zamek99"));
	}

	[Fact]
	public void Start_mise_podle_ulozenych_nastaveni () {
		// Jazyk 1 gives the Czech mission text with the target room from pokoj(). For level1 that
		// room lies in 1 to 44, the range of the first 44 door labels.
		PlayerPrefs.SetInt("Jazyk", 1);
		hraj("menu", "click level1");
		Assert.Contains("Najdi a zneskodni bombu v pokoji: " + pokoj() + "\"", ukaz("_text"));
		Assert.InRange(int.Parse(pokoj()), 1, 44);
		Assert.Contains("\"99\"", ukaz("dynamit_drat_displej"));
		Assert.StartsWith("2patro inactive", ukaz("2patro"));
		Assert.StartsWith("BOMBY inactive", ukaz("BOMBY"));
		Assert.Contains("playing", ukaz("Cocoon"));

		// With Hudba and kvalita both 0, Cocoon stays stopped, kefekt is hidden and the player
		// camera's far plane is 25.
		PlayerPrefs.SetInt("Hudba", 0);
		PlayerPrefs.SetInt("kvalita", 0);
		hraj("menu", "click level4");
		Assert.Contains("\"Prohledej garaz a dektivuj bombu.\"", ukaz("_text"));
		// level4 starts its countdown at 60.
		Assert.Contains("\"60\"", ukaz("_odpocet"));
		Assert.StartsWith("dodavka inactive", ukaz("dodavka"));
		Assert.StartsWith("_level11 inactive", ukaz("_level11"));
		Assert.Contains("stopped", ukaz("Cocoon"));
		Assert.StartsWith("kefekt inactive", ukaz("kefekt"));
		Assert.Contains("far 25", ukaz("kamera_hrac"));
	}

	[Fact]
	public void Odpocet_tluce_srdce_a_vybuchne () {
		// Worked timeline for level2: after 36 s the heartbeat plays on kamera_hrac and Cocoon
		// drops to 0.3. At 46 s the heartbeat moves to CameraPivot, and at 50 s the bomb explodes.
		// The scene reloads between 4.9 and 5.1 s after that.
		hraj("menu", "click level2", "wait 36");
		Assert.Contains("AudioSource enabled playing volume 1", ukaz("kamera_hrac"));
		Assert.Contains("volume 0.3", ukaz("Cocoon"));
		dal("wait 10");
		Assert.Contains("playing muted", ukaz("kamera_hrac"));
		Assert.Contains("AudioSource enabled playing volume 1", ukaz("CameraPivot"));
		dal("wait 4");
		Assert.Contains("\"-> Restart\"", ukaz("_text"));
		Assert.Contains("play=True", ukaz("exploze"));
		Assert.Contains("depth 200", ukaz("kamera_hrac"));
		Assert.DoesNotContain("scene", dal("wait 4.9"));
		Assert.Contains("scene foun", dal("wait 0.2"));
	}

	[Fact]
	public void Pauza_zastavi_cas () {
		// Escape pauses the game: the countdown text stays the same over 3 s, mp shows and Stick
		// is hidden. A second Escape resumes the countdown and hides mp.
		hraj("menu", "click level1", "key Escape");
		string cas = ukaz("_odpocet");
		dal("wait 3");
		Assert.Equal(cas, ukaz("_odpocet"));
		Assert.Contains("GUITexture enabled", ukaz("mp"));
		Assert.Contains("SpriteRenderer disabled", ukaz("Stick"));
		dal("key Escape", "wait 3");
		Assert.NotEqual(cas, ukaz("_odpocet"));
		Assert.Contains("GUITexture disabled", ukaz("mp"));
	}

	[Fact]
	public void Hledani_dveri () {
		hraj("menu", "click level1");
		// stitky() gives the door labels in door order: 89 distinct ones, with the first 44 a
		// shuffle of 1 to 44. A door object is named by its 1-based position, so the right door is
		// the index of the target room's label plus one; spatne is 1, or 2 when 1 is right.
		string[] s = stitky();
		Assert.Equal(89, s.Distinct().Count());
		Assert.Equal(Enumerable.Range(1, 44).Select(i => "" + i), s.Take(44).OrderBy(int.Parse));
		string spravne = "" + (Array.IndexOf(s, pokoj()) + 1), spatne = spravne == "1" ? "2" : "1";
		var h = GameObject.Find("hrac").GetComponent<hrac>();
		float cas = h.cas;
		dal("goto " + spatne, "click " + spatne);
		Assert.Contains("\"" + GameObject.Find(spatne).GetComponent<TextMesh>().text + "? Wrong number !!! You have to find door: " + pokoj() + "\"", ukaz("_text"));
		// A wrong door costs about one second of h.cas, checked with 0.05 s of slack.
		Assert.InRange(cas - h.cas, 1, 1.05);
		// The right door leads to obyvak and stores level 2 as the reached level.
		string v = dal("goto " + spravne, "click " + spravne, "prefs");
		Assert.Contains("scene obyvak", v);
		Assert.Contains("levels=2", v);
		Assert.Contains("level=obyvak", v);
		Assert.Contains("Find and defuse of the bomb in the Room", ukaz("_text"));
	}

	[Fact]
	public void Zneskodneni_ulozi_cas_a_vede_do_menu () {
		// naslapna is clicked after 1 s. The stored c5 then equals the iCas shown in the message,
		// and h.cas does not change over the next second, so the clock stops at defusing.
		hraj("menu", "click level5", "wait 1", "click naslapna");
		var h = GameObject.Find("hrac").GetComponent<hrac>();
		Assert.Contains("\"OK - " + h.iCas + " s !!!Good work, you return to base.\"", ukaz("_text"));
		float cas = h.cas;
		Assert.Contains("c5=" + h.iCas, dal("wait 1", "prefs"));
		Assert.Equal(cas, h.cas);
		Assert.Contains("BoxCollider enabled", ukaz("ok"));
		// Both ok and exit lead back to menu, and Escape on the skore scene does too.
		Assert.Contains("scene menu", dal("goto ok", "click ok"));
		Assert.Contains("scene menu", hraj("menu", "click level1", "goto exit", "click exit"));
		Assert.Contains("scene menu", hraj("skore", "key Escape"));
	}

	[Fact]
	public void Dynamit_se_zneskodni_klestemi_v_poradi () {
		// The player stands at the dynamite for 0.1 s before the pliers are used. Cutting green,
		// black, then violet defuses the bomb, each cut wire is deactivated, and the display
		// changes from iCas to --.
		hraj("menu", "click level2", "goto dynamit_drat", "wait 0.1");
		Assert.Contains("Renderer enabled", ukaz("koloz"));
		Assert.Contains("SendMessage bomba has no receiver!", dal(dratySKlestemi));
		Assert.Contains(", 0.0, 0.0), dynamit_drat", ukaz("kdynamit_drat"));
		Assert.Contains("\"Cut the wires in the correct order.\"", ukaz("_text"));
		Assert.Contains("\"" + GameObject.Find("hrac").GetComponent<hrac>().iCas + "\"", ukaz("dynamit_drat_displej"));
		strihni("dZelena");
		Assert.Contains(Color.green.ToString(), ukaz("_text"));
		Assert.StartsWith("dZelena inactive", ukaz("dZelena"));
		strihni("dCerna");
		strihni("dFialova");
		Assert.Contains("\"OK - ", ukaz("_text"));
		Assert.Contains("\"--\"", ukaz("dynamit_drat_displej"));
		// Cutting again once defused, at the cut violet wire or the red one, sets nothing off.
		dal("click kleste");
		// kamera_hrac stays at depth 0, so no explosion has taken over the view, where an
		// explosion sets depth 200.
		strihni("dCervena");
		Assert.Contains("Camera enabled depth 0 ", ukaz("kamera_hrac"));
	}

	[Fact]
	public void Kufr_ukaze_jen_ziskane_nastroje () {
		// From 2 units the pliers are out of reach and stay where they are. A goto with no
		// distance lets the click pick them up, which stores kleste=1 and hides them.
		hraj("menu", "click level2", "goto _kleste 2", "click _kleste");
		Assert.StartsWith("_kleste active", ukaz("_kleste"));
		Assert.Contains("kleste=1", dal("goto _kleste", "click _kleste", "prefs"));
		Assert.StartsWith("_kleste inactive", ukaz("_kleste"));
		// The case shows only the tools collected: kkleste is enabled, kpanel and kdetektor are
		// not. Picking kkleste closes the case and takes up the pliers, and opening the case again
		// puts them away.
		dal("click __kufr");
		Assert.Contains("GUITexture enabled", ukaz("kufr"));
		Assert.Contains("GUITexture enabled, BoxCollider2D enabled", ukaz("kkleste"));
		Assert.Contains("GUITexture disabled, BoxCollider2D disabled", ukaz("kpanel"));
		Assert.Contains("GUITexture disabled, BoxCollider2D disabled", ukaz("kdetektor"));
		dal("click kkleste");
		Assert.Contains("GUITexture enabled, BoxCollider2D enabled", ukaz("kleste"));
		Assert.Contains("GUITexture disabled", ukaz("kufr"));
		dal("click __kufr");
		Assert.Contains("GUITexture disabled, BoxCollider2D disabled", ukaz("kleste"));
	}

	[Fact]
	public void Detektor_min () {
		// Worked detector readings: at 3 units the display shows 1 and pip3 sounds, and at 8 units
		// it shows 4 and pip sounds. Closing the case moves detekce out to 100. Coming within 1
		// unit of the mine in level5 explodes it.
		hraj("menu", "click level5", "goto _detektor", "click _detektor", "click __kufr", "click kdetektor", "goto naslapna 3", "wait 0.1");
		Assert.Contains(", 0.0, 0.0)", ukaz("detekce"));
		Assert.Contains("\"1\"", ukaz("detektorText"));
		Assert.Contains("playing volume", ukaz("pip3"));
		Assert.Contains("playing muted", ukaz("pip"));
		dal("goto naslapna 8", "wait 0.1");
		Assert.Contains("\"4\"", ukaz("detektorText"));
		Assert.Contains("playing volume", ukaz("pip"));
		dal("click __kufr");
		Assert.Contains(", 100.0, 0.0)", ukaz("detekce"));
		dal("goto naslapna 1", "wait 0.1");
		Assert.Contains("\"-> Restart\"", ukaz("_text"));
	}

	[Fact]
	public void Klavesnice_se_ukaze_jednou () {
		// The first keypad click shows the keypad and hides aim. A second click leaves keypad at
		// zero in its last two coordinates, so it is shown only once.
		Assert.Contains("SendMessage stik has no receiver!", hraj("menu", "click level2", "click keypad"));
		Assert.Contains("GUITexture disabled", ukaz("aim"));
		dal("click keypad");
		Assert.Contains(", 0.0, 0.0)", ukaz("keypad"));
	}

	[Fact]
	public void Robot_z_dodavky_zneskodni_kufr () {
		// The van works only within reach: from 4 units robotCam stays at depth 0, and from 2
		// units it rises to depth 2 while the robot's HUD replaces the case button. Moving koule
		// onto bomba_kufr3 defuses it, so a later hit against zem changes nothing.
		hraj("menu", "click level2", "goto dodavka 4", "click dodavka");
		Assert.Contains("depth 0", ukaz("robotCam"));
		dal("goto dodavka 2", "click dodavka");
		Assert.Contains("depth 2", ukaz("robotCam"));
		Assert.Contains("GUIText \"\" enabled", ukaz("tlam"));
		Assert.Contains("GUITexture enabled", ukaz("_tlg"));
		Assert.Contains("GUITexture disabled", ukaz("__kufr"));
		Assert.Contains("SendMessage slep has no receiver!", dal("move koule bomba_kufr3 1.5", "wait 0.02"));
		Assert.Contains("\"OK - ", ukaz("_text"));
		Assert.Contains("GUIText \"\" enabled", ukaz("tle"));
		dal("hit bomba_kufr3 zem");
		Assert.Contains("\"OK - ", ukaz("_text"));

		// Without the robot, a hit of bomba_kufr3 against zem explodes it, and kamera_hrac goes to
		// depth 5.
		hraj("menu", "click level2", "hit bomba_kufr3 zem");
		Assert.Contains("\"-> Restart\"", ukaz("_text"));
		Assert.Contains("depth 5", ukaz("kamera_hrac"));
	}

	[Fact]
	public void Nahodna_bomba_zustane_jedna () {
		hraj("menu", "click level1");
		// Exactly one of the three bombs is active after level1 starts, whichever one is picked.
		Assert.Single(new[] { "bomba1", "bomba2", "bomba3" }, b => ukaz(b).StartsWith(b + " active"));
	}

	[Fact]
	public void Dvere_a_suplik_se_otviraji () {
		// From 3 units the door ignores the click; from 2 units it opens through dverekancla. The
		// drawer opens next, and clicking kliknuto shows the detector hint.
		hraj("menu", "click level2", "goto dverekancl 3", "click dverekancl");
		Assert.DoesNotContain("otevri", ukaz("dverekancl"));
		dal("goto dverekancl 2", "click dverekancl");
		Assert.Contains("otevri=1", ukaz("dverekancla"));
		dal("goto suplik", "click suplik");
		Assert.Contains("otevreno=1", ukaz("suplik"));
		dal("goto kliknuto", "click kliknuto");
		Assert.Contains("\"Find help bomb detctors, which show the distance.\"", ukaz("_text"));
	}
}
