/*
 * Leaves at most one of up to 26 scene objects active at scene start: Start draws a random slot
 * among the first kolik and deactivates every other slot in that range. The saved "levels"
 * preference together with bomba can override the draw so that no slot survives.
 */
using UnityEngine;

public class generace_bomb : MonoBehaviour {
	/// <summary>
	/// With 1 a slot survives only while levels is at most 10; with 2 only from 10 up; any other
	/// value never overrides the draw.
	/// </summary>
	public int bomba=1;
	/// <summary>
	/// Count of slots in play, counted from bomba1; fields past this count are never touched.
	/// </summary>
	public int kolik;
	public GameObject bomba1;
	public GameObject bomba2;
	public GameObject bomba3;
	public GameObject bomba4;
	public GameObject bomba5;
	public GameObject bomba6;
	public GameObject bomba7;
	public GameObject bomba8;
	public GameObject bomba9;
	public GameObject bomba10;
	public GameObject bomba11;
	public GameObject bomba12;
	public GameObject bomba13;
	public GameObject bomba14;
	public GameObject bomba15;
	public GameObject bomba16;
	public GameObject bomba17;
	public GameObject bomba18;
	public GameObject bomba19;
	public GameObject bomba20;
	public GameObject bomba21;
	public GameObject bomba22;
	public GameObject bomba23;
	public GameObject bomba24;
	public GameObject bomba25;
	public GameObject bomba26;
	private int levels;
	private int nahoda;



	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its upper bound, so the +1 lets kolik itself be drawn;
		// kolik 5 gives 1 to 5.
		nahoda = Random.Range(1, kolik + 1);
		
		levels = PlayerPrefs.GetInt("levels", 0);
		if(levels > 10 && bomba == 1)
		{
			// 200 matches no slot number, so every slot within kolik gets deactivated.
			nahoda = 200;
		}
		if(levels < 10 && bomba == 2)
		{
			nahoda = 200;
		}

		// Example: kolik 5 and nahoda 3 hide bomba1, 2, 4 and 5 and leave bomba3 active.
		if(nahoda != 1 && kolik > 0)
			{bomba1.SetActive(false);}
		if(nahoda != 2 && kolik > 1)
			{bomba2.SetActive(false);}
		if(nahoda != 3 && kolik > 2)
			{bomba3.SetActive(false);}
		if(nahoda != 4 && kolik > 3)
			{bomba4.SetActive(false);}
		if(nahoda != 5 && kolik > 4)
			{bomba5.SetActive(false);}
		if(nahoda != 6 && kolik > 5)
			{bomba6.SetActive(false);}
		if(nahoda != 7 && kolik > 6)
			{bomba7.SetActive(false);}
		if(nahoda != 8 && kolik > 7)
			{bomba8.SetActive(false);}
		if(nahoda != 9 && kolik > 8)
			{bomba9.SetActive(false);}
		if(nahoda != 10 && kolik > 9)
			{bomba10.SetActive(false);}
		if(nahoda != 11 && kolik > 10)
			{bomba11.SetActive(false);}
		if(nahoda != 12 && kolik > 11)
			{bomba12.SetActive(false);}
		if(nahoda != 13 && kolik > 12)
			{bomba13.SetActive(false);}
		if(nahoda != 14 && kolik > 13)
			{bomba14.SetActive(false);}
		if(nahoda != 15 && kolik > 14)
			{bomba15.SetActive(false);}
		if(nahoda != 16 && kolik > 15)
			{bomba16.SetActive(false);}
		if(nahoda != 17 && kolik > 16)
			{bomba17.SetActive(false);}
		if(nahoda != 18 && kolik > 17)
			{bomba18.SetActive(false);}
		if(nahoda != 19 && kolik > 18)
			{bomba19.SetActive(false);}
		if(nahoda != 20 && kolik > 19)
			{bomba20.SetActive(false);}
		if(nahoda != 21 && kolik > 20)
			{bomba21.SetActive(false);}
		if(nahoda != 22 && kolik > 21)
			{bomba22.SetActive(false);}
		if(nahoda != 23 && kolik > 22)
			{bomba23.SetActive(false);}
		if(nahoda != 24 && kolik > 23)
			{bomba24.SetActive(false);}
		if(nahoda != 25 && kolik > 24)
			{bomba25.SetActive(false);}
		if(nahoda != 26 && kolik > 25)
			{bomba26.SetActive(false);}



		
			
	}
	

}
