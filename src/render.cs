using UnityEngine;

/// <summary>
/// It has no members, so SendMessage never reaches this script.
/// </summary>
public class render : MonoBehaviour {
	
}
