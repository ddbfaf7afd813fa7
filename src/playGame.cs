/*
 * Scene loading and time control for menu buttons. The three play methods load a match scene and
 * set time to 1.5 times normal speed. PauseGame sets time to zero, and ResumeGame restores 1.5 and
 * hides this object.
 */
using UnityEngine;

public class playGame : MonoBehaviour {

	public void PlayGame ()
	{
		Application.LoadLevel("game1player");
		Time.timeScale = 1.5f;
	}

	public void PlayGame2 ()
	{
		Application.LoadLevel("game2player");
		Time.timeScale = 1.5f;

	}

	public void PlayGameTurnuva ()
	{
		Application.LoadLevel ("gameTurnuva");

		Time.timeScale = 1.5f;

	}

	public void TeamSelect()
	{
		Application.LoadLevel("teamSelect"); 
	}

	public void MainMenuGame()
	{
		Application.LoadLevel("mainMenu"); 
	}

	public void AppQuit()
	{
		Application.Quit();
	}

	public void PauseGame()
	{
		Time.timeScale = 0f;
	}

	public void ResumeGame()
	{
		Time.timeScale = 1.5f;
		gameObject.SetActive(false);
	}

	public void ResetScores()
	{
		// Returns the tournament to its first level; the stored HighScore is left unchanged.
		PlayerPrefs.SetInt("CurrentLevel",0);
	}

	public void TurnuvaMenu()
	{
		Application.LoadLevel ("turnuvaMenu");
	}

}
