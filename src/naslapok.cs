/*
 * On click, sends "deaktivace" to "hrac", then deactivates itself and "detekce".
 */
using UnityEngine;

public class naslapok : MonoBehaviour {
	void OnMouseDown ()
	{
		GameObject.Find ("hrac").SendMessage("deaktivace");
		gameObject.SetActive(false);
		GameObject.Find ("detekce").SetActive(false);
}
}
