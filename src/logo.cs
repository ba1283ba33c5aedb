/*
 * Message handlers: menu loads the "menu" scene, and zvuk plays the attached audio.
 */
using UnityEngine;

public class logo : MonoBehaviour {
	private void menu()
	{
		Application.LoadLevel ("menu");
	}
	private void zvuk()
	{
		audio.Play ();
	}
}
