/*
 * Drives the level-select screen: each level button reads its own saved score, lights up to three
 * star renderers and removes the next level's lock object. Clicks either start a level or switch
 * among three menu cameras. Start must run before any click, because it caches the cameras that
 * pcam1, pcam2 and pcam3 change. A level is started by writing a scene string to the "level" key
 * and the level number to "levels", then loading the "foun" scene.
 */
using UnityEngine;

public class level : MonoBehaviour {
	
	/// <summary>
	/// Per-level scores, each read from the PlayerPrefs key of the same name; Start fills at most
	/// the one chosen by co, so the others stay 0.
	/// </summary>
	private int c0,c1,c2,c3,c4,c5,c6,c7,c8;
	private int c11,c22,c33,c44,c55,c66,c77;
	private int c111,c222,c333;
	private Camera cam1,cam2,cam3;
	
	/// <summary>
	/// Set in the Inspector to the level number this button stands for (1–8, 11–77, 111–333); any
	/// other value reads no score, so no stars appear and no lock is removed.
	/// </summary>
	public int co;
	/// <summary>
	/// Star renderers for this button: h1 lights for a score above 0, h2 for one above 20, h3 for
	/// one above 29.
	/// </summary>
	public Renderer h1,h2,h3;

	void Start () {
		cam1 = GameObject.Find ("camera1").GetComponent<Camera>();
		cam2 = GameObject.Find ("camera2").GetComponent<Camera>();
		cam3 = GameObject.Find ("camera3").GetComponent<Camera>();
		
		c0 = PlayerPrefs.GetInt ("c0",0);
		// Only the key matching co is read; for example, co = 3 reads "c3" into c3 and leaves
		// every other score at 0.
		if (co == 1)
			c1 = PlayerPrefs.GetInt ("c1",0);
		if (co == 2)
			c2 = PlayerPrefs.GetInt ("c2",0);
		if (co == 3)
			c3 = PlayerPrefs.GetInt ("c3",0);
		if (co == 4)
			c4 = PlayerPrefs.GetInt ("c4",0);
		if (co == 5)
			c5 = PlayerPrefs.GetInt ("c5",0);
		if (co == 6)
			c6 = PlayerPrefs.GetInt ("c6",0);
		if (co == 7)
			c7 = PlayerPrefs.GetInt ("c7",0);
		if (co == 8)
			c8 = PlayerPrefs.GetInt ("c8",0);
		if (co == 11)
			c11 = PlayerPrefs.GetInt ("c11",0);
		if (co == 22)
			c22 = PlayerPrefs.GetInt ("c22",0);
		if (co == 33)
			c33 = PlayerPrefs.GetInt ("c33",0);
		if (co == 44)
			c44 = PlayerPrefs.GetInt ("c44",0);
		if (co == 55)
			c55 = PlayerPrefs.GetInt ("c55",0);
		if (co == 66)
			c66 = PlayerPrefs.GetInt ("c66",0);
		if (co == 77)
			c77 = PlayerPrefs.GetInt ("c77",0);
		if (co == 111)
			c111 = PlayerPrefs.GetInt ("c111",0);
		if (co == 222)
			c222 = PlayerPrefs.GetInt ("c222",0);
		if (co == 333)
			c333 = PlayerPrefs.GetInt ("c333",0);
		
		// Each score block below works the same way: a positive score lights h1 and deactivates
		// the next level's lock object (c1 unlocks "zamek2", c8 unlocks "zamek11"). For example,
		// c1 = 25 lights h1 and h2 but not h3, since 25 is not above 29.
		if (c1 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek2").SetActive(false);
			}
			// The h2 and h3 checks sit outside the braces, but they can only pass for positive
			// scores, because both thresholds are above 0.
			if (c1 >20)
				h2.enabled = true;
			if (c1 >29)
				h3.enabled = true;
		if (c2 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek3").SetActive(false);
		}
			if (c2 >20)
				h2.enabled = true;
			if (c2 >29)
				h3.enabled = true;
		if (c3 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek4").SetActive(false);
		}
			if (c3 >20)
				h2.enabled = true;
			if (c3 >29)
				h3.enabled = true;
		if (c4 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek5").SetActive(false);
		}
			if (c4 >20)
				h2.enabled = true;
			if (c4 >29)
				h3.enabled = true;
		if (c5 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek6").SetActive(false);
		}
			if (c5 >20)
				h2.enabled = true;
			if (c5 >29)
				h3.enabled = true;
		if (c6 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek7").SetActive(false);
		}
			if (c6 >20)
				h2.enabled = true;
			if (c6 >29)
				h3.enabled = true;
		if (c7 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek8").SetActive(false);
		}
			if (c7 >20)
				h2.enabled = true;
			if (c7 >29)
				h3.enabled = true;
		if (c8 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek11").SetActive(false);
			}
			if (c8 >20)
				h2.enabled = true;
			if (c8 >29)
				h3.enabled = true;
		if (c11 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek22").SetActive(false);
			}
			if (c11 >20)
				h2.enabled = true;
			if (c11 >29)
				h3.enabled = true;
		if (c22 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek33").SetActive(false);}
			if (c22 >20)
				h2.enabled = true;
			if (c22 >29)
				h3.enabled = true;
		if (c33 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek44").SetActive(false);}
			if (c33 >20)
				h2.enabled = true;
			if (c33 >29)
				h3.enabled = true;
		if (c44 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek55").SetActive(false);}
			if (c44 >20)
				h2.enabled = true;
			if (c44 >29)
				h3.enabled = true;
		if (c55 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek66").SetActive(false);}
			if (c55 >20)
				h2.enabled = true;
			if (c55 >29)
				h3.enabled = true;
		if (c66 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek77").SetActive(false);}
			if (c66 >20)
				h2.enabled = true;
			if (c66 >29)
				h3.enabled = true;
		// c77 lights stars but deactivates no lock object.
		if (c77 >0)
		{
			h1.enabled = true;
			}
			if (c77 >20)
				h2.enabled = true;
			if (c77 >29)
				h3.enabled = true;
		// c111 unlocks "zamek222", c222 unlocks "zamek333", and c333 unlocks "zamek999".
		if (c111 >0)
		{h1.enabled = true;
			GameObject.Find ("zamek222").SetActive(false);}
			if (c111 >20)
				h2.enabled = true;
			if (c111 >29)
				h3.enabled = true;
		if (c222 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek333").SetActive(false);}
			if (c222 >20)
				h2.enabled = true;
			if (c222 >29)
				h3.enabled = true;
		if (c333 >0)
		{
			h1.enabled = true;
			GameObject.Find ("zamek999").SetActive(false);}
			if (c333 >20)
				h2.enabled = true;
			if (c333 >29)
				h3.enabled = true;
		
		// Restores the camera last chosen with levl1–levl3. A missing key defaults to 1, and a
		// stored value outside 1–3 leaves every camera depth unchanged.
		if (PlayerPrefs.GetInt("menukamera",1) == 1)
			pcam1();
		if (PlayerPrefs.GetInt("menukamera",1) == 2)
			pcam2();
		if (PlayerPrefs.GetInt("menukamera",1) == 3)
			pcam3();

	}
	

	/// <summary>
	/// Dispatches on this object's name. The names are distinct, so at most one branch runs, and a
	/// name that matches none does nothing.
	/// </summary>
	void OnMouseDown ()
	{
		string name = gameObject.name;
		if (name == "level1")
		{
			// Several buttons share a scene string (level1, level6, level11 and level55 all use
			// "panelak"); only the "levels" number tells them apart.
			PlayerPrefs.SetString ("level","panelak");
			PlayerPrefs.SetInt ("levels",1);
			Application.LoadLevel("foun");
		}
		if (name == "level2")
		{
			PlayerPrefs.SetString ("level","obyvak");
			PlayerPrefs.SetInt ("levels",2);
			Application.LoadLevel("foun");
		}
		if (name == "level3")
		{
			PlayerPrefs.SetString ("level","kino");
			PlayerPrefs.SetInt ("levels",3);
			Application.LoadLevel("foun");
		}
		if (name == "level4")
		{
			PlayerPrefs.SetString ("level","garaz");
			PlayerPrefs.SetInt ("levels",4);
		Application.LoadLevel("foun");
		}
		if (name == "level5")
		{
			PlayerPrefs.SetString ("level","les");
			PlayerPrefs.SetInt ("levels",5);
			Application.LoadLevel("foun");
		}
		if (name == "level6")
		{
			PlayerPrefs.SetString ("level","panelak");
			PlayerPrefs.SetInt ("levels",6);
			Application.LoadLevel("foun");
		}
		if (name == "level7")
		{
			PlayerPrefs.SetString ("level","kancl");
			PlayerPrefs.SetInt ("levels",7);
			Application.LoadLevel("foun");
		}
		if (name == "level8")
		{
			PlayerPrefs.SetString ("level","metro");
			PlayerPrefs.SetInt ("levels",8);
			Application.LoadLevel("foun");
		}
		// The levl1, levl2 and levl3 buttons switch the visible camera and save the choice, so
		// Start restores it on the next visit.
		if (name == "levl2")
		{
			pcam2();
			PlayerPrefs.SetInt("menukamera",2);
		}
		
		if (name == "level11")
		{
			PlayerPrefs.SetString ("level","panelak");
			PlayerPrefs.SetInt ("levels",11);
			Application.LoadLevel("foun");
		}
		if (name == "level22")
		{
			PlayerPrefs.SetString ("level","obyvak");
			PlayerPrefs.SetInt ("levels",22);
			Application.LoadLevel("foun");
		}
		if (name == "level33")
		{
			PlayerPrefs.SetString ("level","kino");
			PlayerPrefs.SetInt ("levels",33);
			Application.LoadLevel("foun");
		}
		if (name == "level44")
		{
			PlayerPrefs.SetString ("level","garaz");
			PlayerPrefs.SetInt ("levels",44);
			Application.LoadLevel("foun");
		}
		if (name == "level55")
		{
			PlayerPrefs.SetString ("level","panelak");
			PlayerPrefs.SetInt ("levels",55);
			Application.LoadLevel("foun");
		}
		if (name == "level66")
		{
			PlayerPrefs.SetString ("level","kancl");
			PlayerPrefs.SetInt ("levels",66);
			Application.LoadLevel("foun");
		}
		
		if (name == "level77")
		{
			PlayerPrefs.SetString ("level","metro");
			PlayerPrefs.SetInt ("levels",77);
			Application.LoadLevel("foun");
		}
		
		if (name == "level111")
		{
			PlayerPrefs.SetString ("level","garaz");
			PlayerPrefs.SetInt ("levels",111);
			Application.LoadLevel("foun");
		}
		// level222 opens the "skore" scene without writing either key.
		if (name == "level222")
		{
			Application.LoadLevel("skore");
		}
		if (name == "levl1")
		{
			pcam1();
			PlayerPrefs.SetInt("menukamera",1);
		}
		if (name == "levl3")
		{
			pcam3();
			PlayerPrefs.SetInt("menukamera",3);
		}
	}
	/// <summary>
	/// Each pcam method gives one camera depth 2 and the other two depth -1. Unity draws cameras in
	/// ascending depth, so the depth-2 camera renders last and appears on top. These methods need
	/// Start to have cached cam1–cam3 first.
	/// </summary>
	private void pcam1()
	{cam1.depth = 2;
	cam2.depth = -1;
	cam3.depth = -1;}
	private void pcam3()
	{cam1.depth = -1;
	cam2.depth = -1;
	cam3.depth = 2;}
	private void pcam2()
	{cam1.depth = -1;
	cam2.depth = 2;
	cam3.depth = -1;}
}
