/*
 * The first click moves the keypad down 100 units into view, hides the aim texture and sends stik
 * to panel; later clicks do nothing.
 */
using UnityEngine;

public class keypad : MonoBehaviour {
	private int keyy=0;
		
	void Start () {
	
	}
	
	void OnMouseDown(){
		if(keyy ==0){
			GameObject.Find("keypad").GetComponent<Transform>().Translate(new Vector3(0,-100,0));
			GameObject.Find("aim").GetComponent<GUITexture>().enabled=false;
			keyy=1;	
			GameObject.Find("panel").SendMessage("stik");
		}
	}
	
	
}
