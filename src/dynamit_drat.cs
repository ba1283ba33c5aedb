/*
 * Drives a dynamite countdown display. Start calls nastav when the saved "cas" is positive. While
 * active, Update copies hrac's iCas into both displays and sends "xboom" when iCas drops below 0.
 * Clicking hands off to the player's wire-cutting prompt through messages.
 */
using UnityEngine;

public class dynamit_drat : MonoBehaviour {
	int aktivace;
	int zobrazeni;
	float cas=6;
	int iCas;
	TextMesh Displej;
	TextMesh Displej2;
	GUIText DynDrat;
	hrac srac;
	public TextMesh dynamit;
	
	/// <summary>
	/// Passing -1 deactivates the countdown and shows "--".
	/// </summary>
	void nastav (float co){
		cas=co+Time.deltaTime;
		aktivace=1;
		if (co==-1)
		{
			aktivace=0;
			GameObject.Find("dynamit_drat_displej").GetComponent<TextMesh>().text ="--";
		}
		GameObject.Find("_odpocet").guiText.text ="00.00";
	}
	
	void Start () {
		DynDrat=GameObject.Find("_odpocet").guiText;
		float nacte=PlayerPrefs.GetInt("cas", 0);
		srac=GameObject.Find("hrac").GetComponentInChildren<hrac> ();
		if (nacte>0){
			nastav(nacte);
		}
	
		}
	
	void OnMouseDown ()
	{
		if (Input.GetKey("mouse 0"))
		{
			GameObject.Find ("kamera_hrac").SendMessage("bomba",1);
			GameObject.Find ("kdynamit_drat").transform.Translate(new Vector3(0,-100,0));
			GameObject.Find ("dynamit_drat").SetActive (false);
			srac.SendMessage ("skrej");
			srac.SendMessage ("dotazStrihej");
		
		}
	}
	
	void Update () {
	if (aktivace==1)
	{
		iCas = srac.iCas;
		if (iCas < 0)
		{
			// Sent on every frame while iCas stays negative.
			GameObject.Find ("hrac").SendMessage ("xboom");
		}
		dynamit.text = iCas.ToString();
		DynDrat.text = iCas.ToString();
	}
	}
}
