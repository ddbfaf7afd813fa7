/*
 * Hides this object on start; calling popUpExitMenu shows it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class optionCanvas : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		gameObject.SetActive (false);
	}
	
	public void popUpExitMenu()
	{
		gameObject.SetActive (true);
	}
}
