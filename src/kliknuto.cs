/*
 * Turns a press and release on this object into an action when the player camera is within 1.7
 * units. Plain objects request zoom, show the mine hint, or are stored in PlayerPrefs and hidden.
 * Animated ones open the named Animator once and then act as plain objects.
 */
using UnityEngine;

public class kliknuto : MonoBehaviour {
	private int klik=0;
	public int animovat;
	public string co;
	private int zavreno=1;
	private GameObject SKRIPT2;
	
	
	void Start () {
		SKRIPT2 =GameObject.Find("hrac");
	}
	
	void OnMouseDown(){
		if(Input.GetKey("mouse 0")) {
			klik=1;
		}
	}
	
	void OnMouseExit(){
		klik=0;
	}
	
	void OnMouseOver(){
		// The action fires on a frame after the button is released while the cursor is still over
		// the object; leaving the object clears klik.
		if(Input.GetKey("mouse 0") == false && klik==1) 
		{
			float vzdalenost = Vector3.Distance(GameObject.Find("kamera_hrac").transform.position,transform.position);
			if(vzdalenost < 1.7){
				if(animovat==0){
					SKRIPT2.SendMessage("zoomka",1);
					klik=0;
					if(co == "naslapna"){
						GameObject.Find("hrac").SendMessage("dotazNaslapna");
					}
					if(co == "kleste" || co == "panel" || co == "detektor"){
						PlayerPrefs.SetInt(co,1);
						gameObject.SetActive(false);
					}
				}else{
					animovat=0;
					
					GameObject.Find(co).GetComponent<Animator>().SetInteger("otevreno",1);
					klik=0;
				}
			}//if(vzdalenost)
		}//if !mouse0 && klik==1
		
		
	}//mouseover
}//main
