/*
 * Routes clicks on menu buttons by the clicked object's name. Navigation buttons set the "pohyb"
 * integer on the "animace" Animator to a page index 0–3. The training, mission and exit buttons
 * set it to -1, -2 or -3 and start the "textura" fade through "tma". Settings buttons forward a
 * message to the "animace" object.
 */
using UnityEngine;

public class mMenu : MonoBehaviour {
    /// <summary>
    /// Cached in Start; the settings branches use it, while the other branches look up "animace"
    /// again on every click.
    /// </summary>
    GameObject SKRIPT;
    
    void Start()
    {
        SKRIPT = GameObject.Find("animace");
        
    }
	void OnMouseDown ()
	{
		if (gameObject.name == "1-2")
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",1);
		if (gameObject.name == "2-1")
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",0);
		if (gameObject.name == "2-3")
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",2);
		if (gameObject.name == "3-2")
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",1);
		if (gameObject.name == "3-4")
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",3);
		if (gameObject.name == "4-3")
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",2);
		if (gameObject.name == "1-4")
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",3);
		if (gameObject.name == "mMise")
		{GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",-2);
			GameObject.Find ("textura").GetComponent<Animator>().SetInteger ("tma",1);
			}
		if (gameObject.name == "4-1")
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",0);
		// Besides the animation, training writes "levels" = 0 and "level" = "trenink" to
		// PlayerPrefs.
		if (gameObject.name == "mTrenink")
		{
			GameObject.Find("load").GetComponent<GUIText>().text = "LOADING ...";
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",-1);
			GameObject.Find ("textura").GetComponent<Animator>().SetInteger ("tma",1);
			PlayerPrefs.SetInt("levels",0);
			PlayerPrefs.SetString("level","trenink");
		}
        if (gameObject.name == "tKvalitaTyp")
        {
            // SendMessage calls the named method on each component of "animace" that defines it;
            // methods with these names appear in mozekMenu. The sensitivity buttons pass -10 and
            // +10.
            SKRIPT.SendMessage("zmenaKvality");
        }
        if (gameObject.name == "tCitlivL")
        {
            SKRIPT.SendMessage("zmenaCitliv", -10);
        }
        if (gameObject.name == "tCitlivP")
        {
            SKRIPT.SendMessage("zmenaCitliv", 10);
        }
		if (gameObject.name == "mExit")
		{
			GameObject.Find ("animace").GetComponent<Animator>().SetInteger("pohyb",-3);
			GameObject.Find ("textura").GetComponent<Animator>().SetInteger ("tma",1);
		}
        if (gameObject.name == "tJazykTyp")
        {
            SKRIPT.SendMessage("zmenaJazyk");
        }
        if (gameObject.name == "tHudbaTyp")
        { SKRIPT.SendMessage("zmenaHudba"); }
	}

}
