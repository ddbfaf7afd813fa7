/*
 * Freezes time when the scene starts; GameStart resumes it at 1.5, hides this panel and plays the
 * whistle.
 */
using UnityEngine;

public class startGame : MonoBehaviour {

	public GameObject ball;
	public Transform whistle;
	// Use this for initialization
	public void Start () {
		Time.timeScale = 0f;
	}

	public void GameStart ()
	{
		Time.timeScale = 1.5f;
		gameObject.SetActive (false);
		whistle.GetComponent<AudioSource> ().Play ();
	}
}
