/*
 * Starts hidden; popUpExitMenu shows it, BackToMain loads scene mainMenu, and AppQuit quits the
 * app.
 */
using UnityEngine;

public class exitCanvas : MonoBehaviour {

	void Start () {
		gameObject.SetActive (false);
	}
	
	public void popUpExitMenu () {
		gameObject.SetActive (true);
		}
			
	public void BackToMain () {
		Application.LoadLevel ("mainMenu");
	}
	public void AppQuit () {
		Application.Quit ();}
}
