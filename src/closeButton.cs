/*
 * Activates its own GameObject at start; Close hides it again.
 */
using UnityEngine;

public class closeButton : MonoBehaviour {

	void Start () {
		gameObject.SetActive (true);
	}

	public void Close () {
		gameObject.SetActive (false);}
}
