/*
 * Handles a click on an inventory item. Only the object named kleste sends cvak to the player
 * camera. Every click hides the other inventory textures and colliders and turns on the kleste
 * texture and collider.
 */
using UnityEngine;

public class kleste : MonoBehaviour {
	private Renderer dino;
	
	void Start () {
		
	}
	
	void OnMouseDown(){
		// The if covers only the SendMessage line; the lines after it run for every object with
		// this script.
		if (gameObject.name == "kleste")
			GameObject.Find("kamera_hrac").SendMessage("cvak");
		GameObject.Find("kufr").GetComponent<GUITexture>().enabled=false;
		GameObject.Find("kkleste").GetComponent<GUITexture>().enabled=false;
		GameObject.Find("kdetektor").GetComponent<GUITexture>().enabled=false;
		GameObject.Find("kdetektor").GetComponent<BoxCollider2D>().enabled=false;
		
		GameObject.Find("kpanel").GetComponent<GUITexture>().enabled=false;
		GameObject.Find("kkleste").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("kpanel").GetComponent<BoxCollider2D>().enabled=false;
		GameObject.Find("kleste").GetComponent<GUITexture>().enabled=true;
		GameObject.Find("kleste").GetComponent<BoxCollider2D>().enabled=true;
	}
	
	void Update () {
		
	}
}
