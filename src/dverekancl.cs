/*
 * On a left-click released over this object within dalekost of "kamera_hrac", sets Animator
 * integer "otevri" to 1. It targets this object's own Animator when co is 0, otherwise the
 * Animator of the object named cco.
 */
using UnityEngine;

public class dverekancl : MonoBehaviour {
	int klik=0;
	public int co=0;
	public string cco=string.Empty;
	public float dalekost = 2.4f;
	void Start(){}
	void OnMouseDown ()
	{
		if (Input.GetKey("mouse 0"))
		{klik=1;}
	}
	void OnMouseExit(){
		klik=0;
	}
	void OnMouseOver () {
	if (Input.GetKey("mouse 0")==false && klik==1)
	{
	float vzdalenost=Vector3.Distance(GameObject.Find("kamera_hrac").transform.position,transform.position);
		if (co==0){
			if (vzdalenost<dalekost){
				GetComponent<Animator>().SetInteger ("otevri",1);
				// Appending "a" renames this object, so lookups by its old name stop matching it.
				klik=0;name+="a";
				
				}
			}
		else
		{
			if (vzdalenost<dalekost){
				GameObject.Find(cco).GetComponent<Animator>().SetInteger ("otevri",1);
				klik=0;
			}
		}
	}
	}
	
}
