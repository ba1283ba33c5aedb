/*
 * Treats a press and release over this text object as a click, then sends its GameObject name to
 * "hrac" through "xDvere"; leaving the object first cancels the click.
 */
using UnityEngine;

public class nalezeno : MonoBehaviour {
	private string Dvere;
	private int klik;
    GameObject SKRIPT;
    void Start()
    {
        SKRIPT = GameObject.Find("hrac");
    }
	void OnMouseExit ()
	{
		klik = 0;
	}
	void OnMouseDown ()
	{
		if (Input.GetKey("mouse 0")) 
		{
			klik = 1;}
	}
	void OnMouseOver ()
	{
		if (!Input.GetKey ("mouse 0") & klik == 1)
		{
			klik = 0;
			Dvere = gameObject.GetComponent<TextMesh>().name;		
            SKRIPT.SendMessage("xDvere", Dvere);
		}
	}

}
