using UnityEngine;

public class generator : MonoBehaviour {
	int jak = 1;

	public TextMesh p1;
	void zamichej1(string[] texts){
		// Index 0 is never filled or shuffled; level 1 swaps only indices 1..44.
		for(int g = 1; g < 45; g ++) { // numbers 1 through 45 or so
			string temp = texts[ g ];
			// j runs from g to 44, so the first floor keeps the numbers 1..44.
			int j = Random.Range( g , 45 );
			texts[ g ] = texts[ j ];
			texts[ j ] = temp;
			// Door g gets the value that now stays at g.
			p1 = GameObject.Find ("" + g).GetComponent<TextMesh> ();
			p1.text =  texts[ g ];
		}
		
	}
	void zamichej2(string[] texts){
		for(int g = 1; g < 90; g ++) {
			string temp = texts[ g ];
			int j = Random.Range( g , texts.Length );
			texts[ g ] = texts[ j ];
			texts[ j ] = temp;
			p1 = GameObject.Find ("" + g).GetComponent<TextMesh> ();
			p1.text =  texts[ g ];
		}
		
	}




	// Use this for initialization
	void Start () {
		// Index 0 stays null.
		string[] st = new string[90];
				
				for (int i = 1; i <90; i++) 
				{
					st[i] = i.ToString();	
				}
				

		jak = PlayerPrefs.GetInt("levels",1);
				if(jak == 1)
				{
					zamichej1(st);
				}
				else
				{
					zamichej2(st);
				}
	}
	
	
}
