/*
 * Runs the main menu. Start restores quality, sensitivity, language and music from PlayerPrefs and
 * fills the labels. Each zmena handler changes one setting, updates its label and saves it, and
 * the arrow keys step a page index 0–3 that is passed to the Animator.
 */
using UnityEngine;

public class mozekMenu : MonoBehaviour {

	/// <summary>
	/// menu is the current page, 0–3; mezipamet is set to 1 when menu changed this frame, so Update
	/// writes the Animator only then.
	/// </summary>
	int menu;
	int mezipamet;
	int kvalitka;
	public int jazyk;
	public TextMesh trenink, mise, nastaveni,zJazyk,vJazyk,zvuk,vzvuk, kvalita, vkvalita,vCitliv,Citliv;
	private Animator animace;
	private int hudba = 1; // 1 = ON 0=OF
    int citlivost = 50;
	void doTrenink()
	{
		Application.LoadLevel ("trenink");
	}
	void doMise()
	{
		PlayerPrefs.SetInt("levels",8);
		Application.LoadLevel("foun");
		PlayerPrefs.SetString("level","metro");
	}
	void doExit()
	{
		Application.Quit ();
	}

	void NactiJazyk()
	{
		if (jazyk == 1)
		{
			trenink.text = "Trenink";
			mise.text = "Mise";
			nastaveni.text = "Nastaveni";
			zJazyk.text = "Jazyk";
			vJazyk.text  = "CZ";
			zvuk.text = "Hudba";
			kvalita.text = "Kvalita";
			vCitliv.text = "" + citlivost;
			Citliv.text = "Citlivost";
		}
		if (jazyk == 0)
		{
			trenink.text = "Training";
			mise.text = "Mission";
			nastaveni.text = "Settings";
			zJazyk.text = "Language";
			vJazyk.text  = "ENG";
			zvuk.text = "Music";
			kvalita.text = "Qualite";
            vCitliv.text = "" + citlivost;
            Citliv.text = "Sensivity";
		}


	}

	void Start () {
		// Missions open only once the "kleste" flag is 1: the "zamecek" lock object is then
		// hidden; otherwise the "mMise" button itself is deactivated.
		if (PlayerPrefs.GetInt("kleste",0) == 1)
			GameObject.Find ("zamecek").SetActive(false);
		else
			GameObject.Find ("mMise").SetActive(false);
		kvalitka = PlayerPrefs.GetInt("kvalita",2);
        citlivost = PlayerPrefs.GetInt("Citlivost", 50);
		QualitySettings.SetQualityLevel(kvalitka);
		TextKvalita();
		animace = GetComponent<Animator> ();
		jazyk = PlayerPrefs.GetInt("Jazyk",0); // 1 = CZ, 0 =ENG
		hudba = PlayerPrefs.GetInt("Hudba",1); // 1 = ON, 0 = OFF
		if (hudba == 0)
		{vzvuk.text = "Off";
			gameObject.GetComponent<AudioSource>().Pause();}
		NactiJazyk();
	}

	/// <summary>
	/// Maps quality index 0–3 to a label; any other index leaves the label unchanged.
	/// </summary>
	void TextKvalita()
	{
		switch (kvalitka)
		{
			case 0: vkvalita.text = "LOW"; break;
			case 1: vkvalita.text = "MEDIUM"; break;
			case 2: vkvalita.text = "HIGH"; break;
			case 3: vkvalita.text = "ULTRA"; break;
		
		}
	}
	void zmenaKvality()
	{
		// Cycles 0→1→2→3→0, applies the new level at once and saves it.
		kvalitka ++;
		if (kvalitka > 3)
			kvalitka = 0;
		QualitySettings.SetQualityLevel(kvalitka);
		PlayerPrefs.SetInt("kvalita",kvalitka);
		TextKvalita();
	}
    /// <summary>
    /// Adds the step to the current value; for example, 50 with a +10 click becomes 60, which is
    /// shown and saved under "Citlivost".
    /// </summary>
    void zmenaCitliv(int x)
    {
        citlivost = citlivost + x;
        vCitliv.text= "" + citlivost;  
        PlayerPrefs.SetInt("Citlivost",citlivost);
    }
	void zmenaJazyk()
	{
        if (jazyk == 0)
            jazyk = 1;
        else
            jazyk = 0;		
		PlayerPrefs.SetInt ("Jazyk", jazyk);
		NactiJazyk();
	}
	/// <summary>
	/// Toggles between 1 (playing, label "On") and 0 (paused, label "Off") and saves the result
	/// under "Hudba".
	/// </summary>
	void zmenaHudba()
	{
		if (hudba == 0)
		{hudba =1;
			vzvuk.text = "On";
			gameObject.GetComponent<AudioSource>().Play();}
		else
		{hudba = 0;
			vzvuk.text = "Off";
			gameObject.GetComponent<AudioSource>().Pause();}
		PlayerPrefs.SetInt ("Hudba", hudba);
	}
	void Update () {
		// menu < 3 caps the page at 3 and menu > 0 keeps it at 0 or above; for example, on page 3
		// a right arrow does nothing.
		if (Input.GetKeyDown(KeyCode.RightArrow) & menu <2+1)
		{menu++;
			mezipamet = 1;}
		if (Input.GetKeyDown(KeyCode.LeftArrow) & menu >0)
		{menu--;
			mezipamet =1;}
		
			if (mezipamet >0)
			{
				animace.SetInteger ("pohyb",menu);
				mezipamet = 0;
			}
		
	}

}
