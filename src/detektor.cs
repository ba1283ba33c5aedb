/*
 * Moves the object named "detekce" between a raised and a lowered position on left-clicks, and
 * hides a set of named GUI textures, texts and 2D colliders. Start lifts "detekce" 100 units. The
 * first click lowers it and sets dole to 1. The next click calls pryc, which lifts it again and
 * resets dole to 0. Both kinds of click disable the same panel elements. On a lowering click, when
 * the saved "levels" value is 5, "kles" is also sent to "hrac".
 */
using UnityEngine;

public class detektor : MonoBehaviour {
	
	/// <summary>
	/// Set to 0 while "detekce" is raised and 1 while it is lowered, so each -100 move is matched
	/// by exactly one +100 move.
	/// </summary>
	int dole;
	void Start () {
		 GameObject.Find ("detekce").GetComponent<Transform>().Translate(new Vector3(0,100,0));
	}
	
	void OnMouseDown ()
	{
		// Only the left button on the frame it goes down counts as a click here.
		if (Input.GetMouseButtonDown (0))
		{  
			if (dole==0)
			{
				GameObject.Find ("detekce").GetComponent<Transform>().Translate(new Vector3(0,-100,0));
				dole=1;
				// PlayerPrefs.GetInt returns 0 for a missing key, so "kles" is not sent then.
				int levely=PlayerPrefs.GetInt("levels");
				if (levely==5)
				{
				GameObject.Find ("hrac").SendMessage("kles");
				}
				GameObject.Find("kufr").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("kkleste").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("kkleste").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("kpanel").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("panel").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("panel_text").GetComponent<GUIText>().enabled=false;
				GameObject.Find("kleste").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("kdetektor").GetComponent<GUITexture>().enabled=false;
				
				GameObject.Find("kkleste").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("kkleste").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("kpanel").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("panel").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("kleste").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("kdetektor").GetComponent<BoxCollider2D>().enabled=false;
				
			}
			else
			{
			pryc ();
				GameObject.Find("kufr").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("kkleste").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("kpanel").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("panel").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("panel_text").GetComponent<GUIText>().enabled=false;
				GameObject.Find("kleste").GetComponent<GUITexture>().enabled=false;
				GameObject.Find("kdetektor").GetComponent<GUITexture>().enabled=false;
				
				GameObject.Find("kkleste").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("kkleste").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("kpanel").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("panel").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("kleste").GetComponent<BoxCollider2D>().enabled=false;
				GameObject.Find("kdetektor").GetComponent<BoxCollider2D>().enabled=false;
			}
		}	
	}
	/// <summary>
	/// Lifts "detekce" only when dole is 1, so repeated calls never raise it twice.
	/// </summary>
	void pryc ()
	{
		if (dole==1)
			{
				GameObject.Find ("detekce").GetComponent<Transform>().Translate(new Vector3(0,100,0));
				dole=0;
			}
	}
	
	void Update () {
	
	}
}
