using UnityEngine;

public class esc : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetKey stays true while held, so the scene reload can be requested on several frames.
		if(Input.GetKey(KeyCode.Escape))
			Application.LoadLevel("menu");


	}
	
}
