/*
 * Runs a one-shot trap. When "koule" comes within 1.7 units of "bomba_kufr3", it disables the
 * player and robot and shows a text; hitting "zem" while still armed sends "xboom" instead.
 */
using UnityEngine;

public class kufr3 : MonoBehaviour {
	/// <summary>
	/// 0 is armed, 1 means set off by distance, 2 means set off by collision; only 0 reacts.
	/// </summary>
	private int bum;
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "zem" & bum == 0)
		{
			GameObject.Find ("hrac").SendMessage("xboom");
			GameObject.Find ("kamera_hrac").GetComponent<Camera>().depth = 5;
			bum = 2;
		}
	}
	// Update is called once per frame
	void Update () {
		if (bum == 0)
		{
			if (Vector3.Distance(GameObject.Find ("koule").transform.position,GameObject.Find("bomba_kufr3").transform.position) < 1.7f)
			{
				bum = 1;
				GameObject.Find ("hrac").SendMessage("deaktivace");
				GameObject.Find ("robot").SendMessage("slep");
				GameObject.Find ("_tle").GetComponent<GUITexture>().enabled = true;
				GameObject.Find ("tle").GetComponent<GUIText>().enabled = true;
			}
		}
	}
}
