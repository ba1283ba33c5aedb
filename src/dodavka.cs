/*
 * Switches to a control view when a click is pressed and released over this object within 3 units
 * of "kamera_hrac". It gives "robotCam" depth 2, enables the named GUIText and GUITexture buttons
 * plus "zel", hides "__kufr" and "aim", and shifts "PlayerSetup" away. ok records that the press
 * began on this object. It is cleared when the pointer leaves or on a release with no such press.
 */
using UnityEngine;

public class dodavka : MonoBehaviour {
	GameObject skript;
	int ok;
	void Start () {
	skript = GameObject.Find ("hrac");
	}
	
	void OnMouseDown ()
	{
		ok=1;
	}
	void OnMouseUp ()
	{
		if(ok==1){
			if (Vector3.Distance(GameObject.Find ("kamera_hrac").transform.position, transform.position) < 3)
			{
				// A camera with higher depth draws over cameras with lower depth, so robotCam
				// renders on top.
				GameObject.Find("robotCam").GetComponent<Camera>().depth =2;
			GameObject.Find ("tlam").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tlap").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tlbm").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tlbp").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tlcm").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tlcp").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tll").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tlr").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tlu").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tldd").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("tlg").GetComponent<GUIText>().enabled=true;
			GameObject.Find ("_tlam").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tlap").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tlbm").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tlbp").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tlcm").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tlcp").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tll").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tlr").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tlu").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tld").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("_tlg").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("zel").GetComponent<GUITexture>().enabled=true;
			GameObject.Find ("__kufr").GetComponent<GUITexture>().enabled=false;
			GameObject.Find ("aim").GetComponent<GUITexture>().enabled=false;
			// Translate is relative, so every successful release moves PlayerSetup another 1000
			// units along each axis.
			GameObject.Find("PlayerSetup").GetComponent<Transform>().Translate (new Vector3(1000,1000,1000));
		}
		}
		else
		{
			ok=0;
		}
	}
	void OnMouseExit ()
	{
		ok=0;
	}
	void Update () {
	
	}
}
