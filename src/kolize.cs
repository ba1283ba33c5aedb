/*
 * Casts a 1.8-unit ray forward each frame and records the name of the object hit. It tints the
 * message text by wire color and shows koloz over numeric door labels, dynamit_drat or ok. cvak
 * then judges a cut on the last recorded wire: the order must be dZelena, dCerna, dFialova,
 * tracked by postup. The final cut defuses through hrac's deaktivace and disables every wire
 * collider. An out-of-order cut, or cutting the yellow, red or blue wire, calls xboom.
 */
using UnityEngine;

public class kolize : MonoBehaviour {
	private int postup;
	private string co="nic";
	private GameObject srac;
	private int b1;
	private int b2;
	private GUIText ttext;
	private Renderer kolo; 
	private int coc;
	
	
	void Start () {
		srac = GameObject.Find("hrac");
		ttext = GameObject.Find("_text").GetComponent<GUIText>();
		kolo = GameObject.Find("koloz").GetComponent<Renderer>();
		
	}
	
	void cvak(){
		// b1 and b2 let the black and green wires count only once.
		if(co == "dCerna" && b1==0){
			if(postup == 1){
				GameObject.Find("dCerna").GetComponent<Renderer>().enabled =false;
				postup ++;
				b1++;
			}else{
				srac.SendMessage("xboom");
			}
		}
		// postup < 3 makes the purple wire ignored once the bomb is defused.
		if(co == "dFialova" && postup < 3){
			if(postup == 2){
				GameObject.Find("dFialova").GetComponent<Renderer>().enabled =false;
				GameObject.Find("kdynamit_drat").SendMessage("nastav",-1);
				srac.SendMessage("deaktivace");
				GameObject.Find("dZluta").GetComponent<Collider>().enabled=false;
				GameObject.Find("dModra").GetComponent<Collider>().enabled=false;
				GameObject.Find("dCerna").GetComponent<Collider>().enabled=false;
				GameObject.Find("dFialova").GetComponent<Collider>().enabled=false;
				GameObject.Find("dCervena").GetComponent<Collider>().enabled=false;
				postup ++;
			}else{
				srac.SendMessage("xboom");
			}
		}
		if(co == "dZelena" && b2 ==0){
			if(postup == 0){
				GameObject.Find("dZelena").SetActive(false);
				postup ++;
				srac.SendMessage("xxlevel");
				b2++;
			}else{
				srac.SendMessage("xboom");
			}
		}

		if(co == "dZluta"){
			GameObject.Find("dZluta").GetComponent<Renderer>().enabled =false;
			srac.SendMessage("xboom");
		}
		if(co == "dCervena"){
			GameObject.Find("dCervena").GetComponent<Renderer>().enabled =false;
			srac.SendMessage("xboom");
		}
		if(co == "dModra"){
			GameObject.Find("dModra").GetComponent<Renderer>().enabled =false;
			srac.SendMessage("xboom");
		}
	}
	
	void Update () {
		Ray ray = new Ray(transform.position,transform.forward);
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit, 1.8f)){
			co = hit.collider.gameObject.name;
			if(co=="dZelena"){
				ttext.material.color = Color.green;
			}
			if(co=="dZluta"){
				ttext.material.color = Color.yellow;
			}
			if(co=="dCervena"){
				ttext.material.color = Color.red;
			}
			if(co=="dModra"){
				ttext.material.color = Color.blue;
			}
			if(co=="dCerna"){
				ttext.material.color = Color.black;
			}
			if(co=="dFialova"){
				ttext.material.color = Color.magenta;
			}
			// Names that parse as positive integers, such as door numbers, count as targets; any
			// other name leaves coc at 0.
			try{
				coc = int.Parse(co);
			}
			catch{
				
				coc=0;
			}
			if(co == "dynamit_drat" || co=="ok" || coc>0){
				kolo.enabled = true;
			}else{
				kolo.enabled = false;
			}
		}else{
			kolo.enabled = false;
		}
	}//update
}//main
