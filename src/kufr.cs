/*
 * Toggles an overlay on each click. Opening shows the "kufr" GUITexture and the item icons whose
 * PlayerPrefs flag is 1, and enables their colliders so they can be clicked. Closing hides and
 * disables the whole set. The aktiv field records which half ran last, so clicks alternate open,
 * close, open.
 */
using UnityEngine;

public class kufr : MonoBehaviour {
	
	/// <summary>
	/// 0 means closed and 1 means open; it starts at 0, so the first click opens.
	/// </summary>
	int aktiv;
	void Start () 
	{
	
	}
	
	void OnMouseDown ()
	{

		if (aktiv == 0)
		{
			aktiv = 1;
			GameObject.Find ("kufr").GetComponent<GUITexture>().enabled = true;

			// Icons and colliders are gated by the same flags, so an item gets a clickable
			// collider only together with its picture; a missing key reads as 0 and the item stays
			// hidden.
			if (PlayerPrefs.GetInt("kleste",0) == 1)
				GameObject.Find ("kkleste").GetComponent<GUITexture>().enabled = true;
			if (PlayerPrefs.GetInt("panel",0) == 1)
				GameObject.Find ("kpanel").GetComponent<GUITexture>().enabled = true;
			if (PlayerPrefs.GetInt("detektor",0) == 1)
				GameObject.Find ("kdetektor").GetComponent<GUITexture>().enabled = true;
			GameObject.Find ("kleste").GetComponent<GUITexture>().enabled = false;
			
			if (PlayerPrefs.GetInt("kleste",0) == 1)
				GameObject.Find ("kkleste").GetComponent<BoxCollider2D>().enabled = true;
			if (PlayerPrefs.GetInt("panel",0) == 1)
				GameObject.Find ("kpanel").GetComponent<BoxCollider2D>().enabled = true;
			if (PlayerPrefs.GetInt("detektor",0) == 1)
				GameObject.Find ("kdetektor").GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("panel").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("kdetektor").SendMessage("pryc");
			
		}
		else
		{
			// Closing turns everything off whatever the flags are, including "panel" and
			// "panel_text", which opening never shows.
			aktiv = 0;
			GameObject.Find ("kufr").GetComponent<GUITexture>().enabled = false;
			GameObject.Find ("kkleste").GetComponent<GUITexture>().enabled = false;
			GameObject.Find ("kpanel").GetComponent<GUITexture>().enabled = false;
			GameObject.Find ("panel").GetComponent<GUITexture>().enabled = false;
			GameObject.Find ("panel_text").GetComponent<GUIText>().enabled = false;
			GameObject.Find ("kleste").GetComponent<GUITexture>().enabled = false;
			GameObject.Find ("kdetektor").GetComponent<GUITexture>().enabled = false;
			GameObject.Find ("kdetektor").SendMessage("pryc");
			
			GameObject.Find ("kkleste").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("kpanel").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("panel").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("kleste").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("kdetektor").GetComponent<BoxCollider2D>().enabled = false;
		}

	}
}
