/*
 * On start, shows the stored best level plus one, so a saved 0 reads as Level 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class hihgScore : MonoBehaviour {
	public int highScore;
	public Text highScoreText;


	// Use this for initialization
	public void Start () {
		highScore = PlayerPrefs.GetInt("HighScore");
		highScoreText.text =  "High Score: Level " + (highScore + 1);
	}
	


}
