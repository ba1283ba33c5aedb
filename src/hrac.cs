/*
 * Runs a timed bomb-defusal round. Start reads the saved settings and level number from
 * PlayerPrefs, fills the localized messages, sets the countdown for the scene and shows or hides
 * scene objects for that level, and on some levels it also draws a random target room. Update
 * counts the clock down, starts warning sounds near the end, drives the distance beeper while les
 * is 1, and calls xboom when time runs out or the player steps too close to the mine. deaktivace
 * stores the best remaining time under "c"+xLevel. xboom sets xLevel to -2, and Update then
 * reloads a scene five seconds later.
 */
using UnityEngine;

public class hrac : MonoBehaviour {
	public GUIText tText;
	public GUIText odpocet;
	
	/// <summary>
	/// Copied from the saved level number in Start. Door checks, records and scene setup branch on
	/// it, and xboom sets it to -2 to mark the lost state.
	/// </summary>
	public int xLevel;
	/// <summary>
	/// 0 selects English and 1 selects Czech in ZmenaJazyka; any other value leaves every message
	/// string null.
	/// </summary>
	public int jazyk;
	/// <summary>
	/// The countdown runs only while this is positive. deaktivace sets it to 0 and xboom sets it to
	/// -1, and either value stops the clock.
	/// </summary>
	private int level=0;
	/// <summary>
	/// Scene key read from PlayerPrefs "level". It picks the start text and time in pLevel and the
	/// record keys in deaktivace.
	/// </summary>
	private string levl = "trenink";
	/// <summary>
	/// While 1, Update may unmute the warning sounds; deaktivace clears it so they stay silent
	/// after a defuse.
	/// </summary>
	private int tlukot =1;
	
	private int zoom;
	
	/// <summary>
	/// Target room number as text. It is appended to the start message and compared with door
	/// labels in xDvere.
	/// </summary>
	public string pokoj;
	public float cas;
	private string tCas;
	private string tTextPanelak; 
	private string tTextDvere;
	private string tTextTrenink;
	private string tTextPokoj;
	private string tTextKuchyn;
	private string tTextLes;
	private string tTextStrihej;
	private string tTextKancl;
	private string tTextLoznice;
	private string tTextGaraz;
	private string tTextNaslapna;
	private string tTextKino;
	private string tTextMetro;
	private string tTextDotaz;
	private string tTextOK;
	private string tTextChemicka;
	private string Dvere;
	
	private float timer;
	/// <summary>
	/// cas rounded to the nearest second, refreshed every frame in Update.
	/// </summary>
	public int iCas;
	
	/// <summary>
	/// Random.Range with int bounds excludes the upper one, so this is 1–44, the next is 46–89 and
	/// the third is 1–89.
	/// </summary>
	public int iPokoj;
	public int iiPokoj;
	public int iiiPokoj;
	
	private float mezivzdalenost;
	/// <summary>
	/// 0 while the pause menu is hidden, 1 while it is shown; menu flips it.
	/// </summary>
	private int amenu;
	private GameObject keypad;
	private int seber_kleste=0;
	private int seber_panel=0;
	
	/// <summary>
	/// 1 switches on the mine detector in Update. xboom sets 2 and deaktivace sets 0, and both stop
	/// the detector.
	/// </summary>
	private int les=0;
	private float pcas;
	private AudioSource pip;
	private GameObject khrac;
	private GameObject kpivot;
	private GameObject cocon; 
	
	private AudioSource pip3;
	private AudioSource pip4;
	private TextMesh dtext;

	/// <summary>
	/// Start must call this before pLevel, because pLevel copies one of these strings into tText.
	/// </summary>
	private void ZmenaJazyka(){
		if(jazyk==0){
			tCas		= "Time: ";
			tTextTrenink = "You find a way to defuse the bomb.";
		   tTextPanelak = "You find and defuse a bomb in room number: ";
		   tTextDvere   = "Wrong number !!! You have to find door: "; 
		 
		   tTextPokoj  = "Find and defuse of the bomb in the Room";
		   tTextLes    = "Find a landmine, but you careful where you step!";
		   tTextKancl  = "Find and dispose of the bomb in the Office";
		   tTextGaraz  = "Find and defuse of the bomb in the Garage";
		   tTextMetro  = "Find and defuse of the bomb in the subway.";
		   tTextKino   = "Find and defuse of the bomb in the  Cinema";
		   tTextOK		= "Good work, you return to base.";
		   tTextDotaz  = "This bomb can defuse only the robot.";
		   tTextStrihej= "Cut the wires in the correct order.";
		   tTextNaslapna = "Find help bomb detctors, which show the distance." ;
			tTextChemicka = "You got chemical weapons, now what?" ;
		}
		if(jazyk==1){
			tCas		  = "Cas: ";
			tTextTrenink = " Najdi zpusob jak bombu deaktivovat.";
		   tTextPanelak = "Najdi a zneskodni bombu v pokoji: ";
		   tTextDvere   = "Spatne dvere !!! Najdi dvere: "; 
		 
		   tTextPokoj  = "Prohledej pokoj a dektivuj bombu.";
		   tTextLes    = "Najdi naslapnou minu,ale pozor kam slapes !";
		   tTextKancl  = "Prohledej kancelar a dektivuj bombu.";
		   tTextGaraz  = "Prohledej garaz a dektivuj bombu.";
		   tTextMetro  = "Prohledej metro a dektivuj bombu.";
		   tTextKino   = "Prohledej sal a dektivuj bombu.";
		   tTextOK 	   = "Dobra prace, vrat se na zakladnu.";
		   tTextDotaz  = "Tuto lze zneskodnit pouze robotem.";
		   tTextStrihej= "Odstrihni dratky ve spravnem poradi.";
		   tTextNaslapna = "Najdi bombu pomoci detektoru kovu/vzdalenosti." ;
			tTextChemicka = "Sebral jsi chemickou zbran, co ted ?" ;

		}
	}
	

	/// <summary>
	/// These handlers only swap the hint text; kliknuto calls dotazNaslapna on hrac by SendMessage.
	/// </summary>
	private void dotazb2(){
		tText.text=tTextDotaz;
	}

	private void dotazStrihej(){
		tText.text=tTextStrihej;
	}

	private void dotazNaslapna(){
		tText.text=tTextNaslapna;
	}

	private void dotazChemie(){
		tText.text=tTextChemicka;
	}
	
	private void jakdaleko(string objekt){
		float jvdalenost = Vector3.Distance(khrac.transform.position,GameObject.Find(objekt).transform.position);
		
		if(jvdalenost<4 && objekt == "dodavkaa"){
		}
	}
	/// <summary>
	/// Handles a door whose TextMesh label is a room number. Within 1.4 units it shows the label
	/// and the target. If the label matches pokoj, it ends the round and loads the next scene
	/// chosen by xLevel; for example, label "17" with pokoj "17" on xLevel 1 saves levels 2, scene
	/// obyvak and 50 seconds, then loads obyvak.
	/// </summary>
	private void xDvere(string x_Dvere){
		string aa = GameObject.Find(x_Dvere).GetComponent<TextMesh>().text;
		float vdalenost = Vector3.Distance(khrac.transform.position,GameObject.Find(x_Dvere).transform.position);
		if (vdalenost < 1.4){
					tText.text = aa + "? " + tTextDvere + pokoj;
				if(aa==pokoj.ToString()){
					if(xLevel==1){
					PlayerPrefs.SetString("level","obyvak");
					PlayerPrefs.SetInt("levels",2);
					// deaktivace runs before the scene load so the record for this level is saved
					// first.
					deaktivace();
						PlayerPrefs.SetInt("cas",50);
					Application.LoadLevel("obyvak");
					}
					
					if(xLevel==6){
						deaktivace();
					PlayerPrefs.SetInt("levels",7);
						PlayerPrefs.SetString("level","kancl");
						Application.LoadLevel("kancl");
					}
					
					if(xLevel==11){
						deaktivace();
						PlayerPrefs.SetInt("levels",22);
						PlayerPrefs.SetString("level","obyvak");
						Application.LoadLevel("obyvak");
					}
					
					if(xLevel==55){
						deaktivace();
						PlayerPrefs.SetInt("levels",66);
						PlayerPrefs.SetString("level","kancl");
						Application.LoadLevel("kancl");
					}
				}else{
					// Each call made near a wrong door takes one more second off the clock.
					cas=cas-1;
				}
				
			}
	}
	 
	
	/// <summary>
	/// Sets the start message and starting seconds for the scene key and saves the seconds under
	/// "cas". trenink and any unknown key leave cas as it was.
	/// </summary>
	void pLevel(string i){
		switch(i){
		case "trenink":	
			tText.text = tTextTrenink;
			break;
			case "panelak":
			tText.text = tTextPanelak;
			cas=99;
			PlayerPrefs.SetInt("cas",(int)cas);
			break;
			case "obyvak":
			tText.text = tTextPokoj;
			cas=50;
			PlayerPrefs.SetInt("cas",(int)cas);
			
			break;
			case "les":
			tText.text = tTextLes;
			cas=99;
			PlayerPrefs.SetInt("cas",(int)cas);
			break;
			case "kino":
			tText.text = tTextKino;
			cas=90;
			PlayerPrefs.SetInt("cas",(int)cas);
			break;
			case "kancl":
			tText.text = tTextKancl;
			cas=55;
			PlayerPrefs.SetInt("cas",(int)cas);
			break;
			case "garaz":
			tText.text = tTextGaraz;
			cas=60;
			// Saved level 111 in the garage gets 160 seconds instead of 60.
			if(PlayerPrefs.GetInt("levels",0)==111) cas=160;
			
			PlayerPrefs.SetInt("cas",(int)cas);
			break;
			case "metro":
			tText.text = tTextMetro;
			cas=55;
			PlayerPrefs.SetInt("cas",(int)cas);
			break;
		}
	}

	/// <summary>
	/// Ends the round as won. It zeroes level to stop the clock, mutes the warning and detector
	/// sounds, shows the remaining seconds with the success text and enables the ok collider. It
	/// then writes iCas under "c"+xLevel when that beats the stored value; for example, xLevel 6 in
	/// panelak with 23 s left and c6 at 18 makes c6 23.
	/// </summary>
	private void deaktivace(){
			// The GUI object stays active only on level 111.
			if(xLevel!=111) GameObject.Find("GUI").SetActive(false);

			tlukot =0;
			khrac.audio.mute=true;
			kpivot.audio.mute=true;
		
			level=0;
			
			PlayerPrefs.SetInt("c0",1);
			les=0; 
			pip4.mute=true;
			
			GameObject.Find("Head").audio.Play();
			tText.material.color = Color.white;
			tText.text = "OK - "+ iCas + " s !!!" + tTextOK;
			GameObject.Find("ok").GetComponent<BoxCollider>().enabled=true;
			// Each scene key checks only its own xLevel values, so a record is written only when
			// levl and xLevel agree; trenink stores none.
			switch(levl){
				case "trenink":	
					
				break;
				case "panelak":
					if(iCas>PlayerPrefs.GetInt("c"+ 1,0) && xLevel==1){
						PlayerPrefs.SetInt("c"+ 1,iCas);
						
					}
					if(iCas>PlayerPrefs.GetInt("c"+ 6,0) && xLevel ==6){
						PlayerPrefs.SetInt("c"+ 6,iCas);
					}
					if(iCas>PlayerPrefs.GetInt("c"+ 11,0) && xLevel ==11){
						PlayerPrefs.SetInt("c"+ 11,iCas);
					}
					
					if(iCas>PlayerPrefs.GetInt("c"+ 55,0) && xLevel ==55){
						PlayerPrefs.SetInt("c"+ 55,iCas);
					}
					
					break;
					case "obyvak":
					if(iCas>PlayerPrefs.GetInt("c"+ 2,0) && xLevel ==2){
						PlayerPrefs.SetInt("c"+ 2,iCas);
					}
					
					if(iCas>PlayerPrefs.GetInt("c"+ 22,0) && xLevel ==22){
						PlayerPrefs.SetInt("c"+ 22,iCas);
					}
					
					break;
					case "les":
					if(iCas>PlayerPrefs.GetInt("c"+ 5,0) && xLevel ==5){
						PlayerPrefs.SetInt("c"+ 5,iCas);
						
					}
					break;
					case "kino":
					if(iCas>PlayerPrefs.GetInt("c"+ 3,0) && xLevel ==3){
						PlayerPrefs.SetInt("c"+ 3,iCas);
					}
					
					if(iCas>PlayerPrefs.GetInt("c"+ 33,0) && xLevel ==33){
						PlayerPrefs.SetInt("c"+ 33,iCas);
					}
					
					break;
					case "kancl":
					if(iCas>PlayerPrefs.GetInt("c"+ 7,0) && xLevel ==7){
						PlayerPrefs.SetInt("c"+ 7,iCas);
					}
					
					if(iCas>PlayerPrefs.GetInt("c"+ 66,0) && xLevel ==66){
						PlayerPrefs.SetInt("c"+ 66,iCas);
					}
				
					break;
					case "garaz":
					if(iCas>PlayerPrefs.GetInt("c"+ 4,0) && xLevel ==4){
						PlayerPrefs.SetInt("c"+ 4,iCas);
					}
					
					if(iCas>PlayerPrefs.GetInt("c"+ 44,0) && xLevel ==44){
						PlayerPrefs.SetInt("c"+ 44,iCas);
					}
					if(iCas>PlayerPrefs.GetInt("c"+ 111,0) && xLevel ==111){
						PlayerPrefs.SetInt("c"+ 111,iCas);
					}
					
					break;
					case "metro":
					if(iCas>PlayerPrefs.GetInt("c"+ 8,0) && xLevel ==8){
						PlayerPrefs.SetInt("c"+ 8,iCas);
					}
					
					if(iCas>PlayerPrefs.GetInt("c"+ 77,0) && xLevel ==77){
						PlayerPrefs.SetInt("c"+ 77,iCas);
					}
					
					break;
			}
	}
	 /// <summary>
	 /// Plays the explosion and enters the lost state. Setting level to -1 stops the countdown
	 /// branch, and xLevel -2 makes Update count cas down from 5 and then reload a scene.
	 /// </summary>
	 void xboom(){
		khrac.camera.depth=200;
		GameObject.Find("GUI").SetActive(false);
		les=2;
		GameObject.Find("kdynamit_drat").SendMessage("nastav",-1);
		level =-1;
		cas=5;
		xLevel=-1;
		odpocet.text ="BOOM";
		tText.text="-> Restart";
		GameObject.Find("exploze").GetComponent<Animator>().SetBool("play",true);
		GameObject.Find("exploze").GetComponent<AudioSource>().Play();
		cas=5;
		xLevel=-2;
	}
	
	private void skrej(){
		if(xLevel==0){
			GameObject.Find("_nastenka").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("_nastenka2").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("_nastenka3").GetComponent<BoxCollider>().enabled = true;
		}
	}
	//--------------------------------------------------------
	//--MAIN
	
	void Start () {
		// These objects are looked up by name once and cached for Update, deaktivace and the
		// detector.
		pip = GameObject.Find("pip").GetComponent<AudioSource>();
		kpivot = GameObject.Find("CameraPivot");
		khrac = GameObject.Find("kamera_hrac");
		cocon = GameObject.Find("Cocoon");
		pip3 = GameObject.Find("pip3").GetComponent<AudioSource>();
		pip4 = GameObject.Find("pip4").GetComponent<AudioSource>();
		dtext = GameObject.Find("detektorText").GetComponent<TextMesh>();
		seber_kleste = PlayerPrefs.GetInt("kleste",0);
		seber_panel = PlayerPrefs.GetInt("panel",0);
		
		if(seber_kleste==0){}
	
		keypad = GameObject.Find("keypad");
		// keypad.cs moves it back down by the same 100 units when it is clicked.
		keypad.GetComponent<Transform>().Translate(new Vector3(0,100,0));//schovaj tlacitka klavesnice
		
		// Quality 0 disables kefekt and cuts the player camera's far clip plane to 25; the default
		// is 3.
		int aa = PlayerPrefs.GetInt("kvalita",3);
		if(aa==0){
			GameObject.Find("kefekt").SetActive(false);
		GameObject.Find("kamera_hrac").GetComponent<Camera>().farClipPlane = 25;}
		
		// Music setting 0 stops the Cocoon audio; the default is 1.
		int bb = PlayerPrefs.GetInt("Hudba",1);
		if(bb==0){
			GameObject.Find("Cocoon").GetComponent<AudioSource>().Stop();}
		
		levl = PlayerPrefs.GetString("level","trenink");
		jazyk = PlayerPrefs.GetInt("Jazyk",0);
		
		// This order matters: pLevel writes the localized text, and the room number is appended to
		// it at the end of Start.
		ZmenaJazyka();
		pLevel(levl);
	
		// All four bomb models start lifted 100 units up, out of the play area.
		GameObject.Find("kbomba_kufr1").GetComponent<Transform>().Translate(new Vector3(0,100,0));
		GameObject.Find("kbomba_kufr2").GetComponent<Transform>().Translate(new Vector3(0,100,0));
		GameObject.Find("kdynamit_drat").GetComponent<Transform>().Translate(new Vector3(0,100,0));
		GameObject.Find("kbomba_chem").GetComponent<Transform>().Translate(new Vector3(0,100,0));
		
		
		
		// level and xLevel start equal; the branches below switch scene objects per level number.
		level = PlayerPrefs.GetInt("levels",0);
		xLevel = level;
		
		//--------- UPRAVA LEVELU NAHODNA VOLBA --------
		//--------- LEVEL 4
		if(xLevel ==4 || xLevel ==44){
			GameObject.Find("_level11").SetActive(false);//obrazky na patrove stene
			
		}
		
		if(xLevel==4 || xLevel ==44 || xLevel ==5){
			GameObject.Find("dodavka").SetActive(false);//hracky v le + v garazi
			GameObject.Find("robot").SetActive(false);
			GameObject.Find("_nahoda_kufr2").SetActive(false);
		}
		
		if(xLevel==111 || xLevel ==222){//level trenink a chemicka
			GameObject.Find("polda").SetActive(false);
			GameObject.Find("_nahoda").SetActive(false);
			GameObject.Find("_nahoda_kufr").SetActive(false);
			GameObject.Find("_level4atd").SetActive(false);
			
		}
		//----------------------------------------------
		RenderSettings.fogEndDistance=0;
		Time.timeScale=1;
		// Door-search levels hide the bombs and pick the target room: 1 uses 1–44 with the exit
		// shown, 6 uses 46–89 on the second floor, and 11 and 55 use 1–89.
		if(xLevel == 1 || xLevel == 6 || xLevel == 11 || xLevel == 55){
			
			GameObject.Find("BOMBY").SetActive(false);
			GameObject.Find("__kufr").SetActive(false);

			iPokoj = Random.Range(1,45);
			iiPokoj = Random.Range(46,90);
			iiiPokoj = Random.Range(1,90);
			
			if(level==1){
				pokoj = iPokoj + "";
				GameObject.Find("2patro").SetActive(false);
				GameObject.Find("exit").SetActive(true);
			}
			
			if(level==6){
				pokoj = iiPokoj + "";
				GameObject.Find("exit").SetActive(false);
				GameObject.Find("2patro").SetActive(true);
			}
			if(level==11 || xLevel == 55){
				pokoj = iiiPokoj + "";
				GameObject.Find("exit").SetActive(false);
				GameObject.Find("2patro").SetActive(true);
			}
		}
		
		// On other levels pokoj is null, and C# concatenation with null adds nothing, so the text
		// stays unchanged.
		tText.text = tText.text + pokoj;
	}
	
	private void xxlevel(){
	}
	
	/// <summary>
	/// Toggles the pause menu. timeScale 0 makes Time.deltaTime zero, which freezes the countdown
	/// while Update keeps reading Escape. The joystick sprites are hidden while paused, and the
	/// cinema audio on xLevel 3 is paused and resumed.
	/// </summary>
	private void menu(){
		if(amenu == 0){
			//MENU TREE
			Time.timeScale =0;
			amenu=1;
			GameObject.Find("mp").GetComponent<GUITexture>().enabled=true;
			GameObject.Find("mt1").GetComponent<GUIText>().enabled=true;
			GameObject.Find("mt2").GetComponent<GUIText>().enabled=true;
			GameObject.Find("mt3").GetComponent<GUIText>().enabled=true;
			GameObject.Find("Base").GetComponent<SpriteRenderer>().enabled=false;
			GameObject.Find("Stick").GetComponent<SpriteRenderer>().enabled=false;
			if(xLevel==3) GameObject.Find("kino").GetComponent<AudioSource>().Pause();
		}else{
			Time.timeScale =1;
			amenu=0;
			GameObject.Find("mp").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("mt1").GetComponent<GUIText>().enabled=false;
			GameObject.Find("mt2").GetComponent<GUIText>().enabled=false;
			GameObject.Find("mt3").GetComponent<GUIText>().enabled=false;
			
			GameObject.Find("Base").GetComponent<SpriteRenderer>().enabled=true;
			GameObject.Find("Stick").GetComponent<SpriteRenderer>().enabled=true;
			if(xLevel==3) GameObject.Find("kino").GetComponent<AudioSource>().Play();
			
		}
	}
	
	private void zoomka(int x){
		zoom=x;
	}
	
	/// <summary>
	/// Called by SendMessage; it switches on the mine detector block in Update.
	/// </summary>
	private void kles(){
		les=1;
	}
	
	void Update () {
		if( Input.GetKeyDown( KeyCode.Escape ) ){
			menu();
		}
		
		// Rounds to the nearest second; for example, cas 12.6 becomes (int)13.1, which is 13.
		iCas= (int)(cas+0.5f);
		
		if(level > 0){
			cas = cas - Time.deltaTime;
			if(xLevel > 0){
				odpocet.text	 = iCas + "";
				// Between 15 and 5 seconds the player camera's audio plays and the music drops to
				// 0.3. Below 5, the pivot's audio takes over and the music drops to 0.18.
				if(cas<15 && cas > 5 && tlukot==1){
					khrac.audio.mute =false;
					cocon.audio.volume = 0.3f ;
				}
				if(cas<5 && cas>0 && tlukot==1){
					khrac.audio.mute =true;
					kpivot.audio.mute = false;
					cocon.audio.volume = 0.18f ;
				}
				// xboom sets level to -1, so this branch runs only once.
				if(cas<0){
					xboom();
				}
			}
		}
		if(les ==1){
			float jvdalenost = Vector3.Distance(kpivot.transform.position,GameObject.Find("naslapna").transform.position);
			// The cast applies before the division, so this is integer division; for example, 7.3
			// units gives 7/2 = 3.
			int lvdalenost = (int)jvdalenost/2;
			
			dtext.text =  lvdalenost + "";
			if(pcas<0) {pcas=pcas+lvdalenost;
			}
			// Over 6 units plays pip, 2 to 4 plays pip3 and under 2 plays pip4. Between 4 and 6
			// units, and at exactly 2, the previous sound keeps playing.
			if(jvdalenost>6 ){pip.mute = false;pip3.mute = true;pip4.mute= true;}
			if(jvdalenost<2 ){pip.mute = true;pip3.mute = true;pip4.mute= false;}
			if(jvdalenost >2 && jvdalenost<4){pip.mute = true;pip3.mute = false;pip4.mute= true;}
			// Closer than 1.5 units sets off the mine, except on xLevel 0. xboom then sets les to
			// 2, which ends this block.
			if(jvdalenost < 1.5 && xLevel != 0){	
				GameObject.Find("hrac").SendMessage("xboom");
			}
		}
		
		// After xboom, cas runs down from 5 and then foun loads, or trenink if the round was
		// training.
		if(xLevel ==-2){
			cas = cas - Time.deltaTime;
			if(cas<0){
				if(levl !="trenink"){
					Application.LoadLevel("foun");
				}else{
					Application.LoadLevel("trenink");}
			}
		}

	}
}
