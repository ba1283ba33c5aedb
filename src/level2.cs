/*
 * Totals the stars earned in two level groups and unlocks further groups. Scores c1–c8 feed kolik,
 * shown out of 20, and c11–c77 feed kolik2, shown out of 16.
 */
using UnityEngine;

public class level2 : MonoBehaviour {
	int c1,c2,c3,c4,c5,c6,c7,c8;
	int c11,c22,c33,c44,c55,c66,c77;
	/// <summary>
	/// Star sums, accumulated from zero once during Start.
	/// </summary>
	int kolik,kolik2;
	void Start () {
		c1 = PlayerPrefs.GetInt ("c1",0);
		c2 = PlayerPrefs.GetInt ("c2",0);
		c3 = PlayerPrefs.GetInt ("c3",0);
		c4 = PlayerPrefs.GetInt ("c4",0);
		c5 = PlayerPrefs.GetInt ("c5",0);
		c6 = PlayerPrefs.GetInt ("c6",0);
		c7 = PlayerPrefs.GetInt ("c7",0);
		c8 = PlayerPrefs.GetInt ("c8",0);
		c11 = PlayerPrefs.GetInt ("c11",0);
		c22 = PlayerPrefs.GetInt ("c22",0);
		c33 = PlayerPrefs.GetInt ("c33",0);
		c44 = PlayerPrefs.GetInt ("c44",0);
		c55 = PlayerPrefs.GetInt ("c55",0);
		c66 = PlayerPrefs.GetInt ("c66",0);
		c77 = PlayerPrefs.GetInt ("c77",0);
		hvezda(c1);
		hvezda(c2);
		hvezda(c3);
		hvezda(c4);
		hvezda(c5);
		hvezda(c6);
		hvezda(c7);
		hvezda(c8);
		hvezda2(c11);
		hvezda2(c22);
		hvezda2(c33);
		hvezda2(c44);
		hvezda2(c55);
		hvezda2(c66);
		hvezda2(c77);

		GameObject.Find ("text_levex").GetComponent<TextMesh>().text = kolik + "/20";
		GameObject.Find ("text_levexx").GetComponent<TextMesh>().text = kolik2 + "/16";

		// At least 20 stars in the first group removes "zamek9"; at least 16 in the second removes
		// "zamek99" and "zamek111". For example, eight first-group scores of 25 give 8 × 2 = 16
		// stars, which is not enough.
		if (kolik >19)
			GameObject.Find ("zamek9").SetActive(false);
		if (kolik2 > 15)
			{
			GameObject.Find ("zamek99").SetActive(false);
			GameObject.Find ("zamek111").SetActive(false);
		}
	}
	/// <summary>
	/// Score to stars: 1 to 19 gives 1, 20 to 29 gives 2, and above 29 gives 3; 0 or less gives 0.
	/// </summary>
	void hvezda(int x)
	{
		int a = 0;
		if (x > 0 & x < 20)
			a = 1;
		if (x > 29)
			a = 3;
		if (x > 19 & x < 30)
			a = 2;
		kolik = kolik + a;
	}
	/// <summary>
	/// Uses the same banding as hvezda, but adds to kolik2.
	/// </summary>
	void hvezda2(int x)
	{
		int a = 0;
		if (x > 0 & x < 20)
			a = 1;
		if (x > 29)
			a = 3;
		if (x > 19 & x < 30)
			a = 2;
		kolik2 = kolik2 + a;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
