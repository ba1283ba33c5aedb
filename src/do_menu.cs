/*
 * Loads the "menu" scene, after restoring timeScale to 1, on a left-click released over this
 * object while "kamera_hrac" is closer than kolik.
 */
using UnityEngine;

public class do_menu : MonoBehaviour {
	private int klik=0;
	public float kolik=1.1f;
	void OnMouseDown ()
	{
		klik=1;
	}
	void OnMouseExit(){
		klik=0;
	}
	void OnMouseOver () {
		if (Input.GetKey("mouse 0")==false && klik==1){
			klik=0;
			float vzdalenost=Vector3.Distance(GameObject.Find("kamera_hrac").transform.position,transform.position);
			if (vzdalenost<kolik){
				
				Time.timeScale =1;
				Application.LoadLevel("menu");
			}
		}
	}
}
