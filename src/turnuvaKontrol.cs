/*
 * Sets up a tournament match from saved progress. Start reads CurrentLevel and HighScore from
 * PlayerPrefs, raises and saves the high score if the current level has passed it, and shows both
 * as one-based levels. It then maps the level to one opponent, putting that country's texture on
 * the shared jersey material and its name in rakipText. Listup advances the saved level, and the
 * change takes effect on the next Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class turnuvaKontrol : MonoBehaviour {

	/// <summary>
	/// Zero-based tournament level, loaded from CurrentLevel in Start and advanced by Listup.
	/// </summary>
	public int listNo;
	public int highScore;

	public Text rakipText, currentLevelText, highScoreText;

	/// <summary>
	/// Shared material asset; changing its texture retextures every renderer that uses it.
	/// </summary>
	public Material jersey;
	public Texture algeria, argentina, austria, australia, belgium, brazil, cameroon, chile, colombia, cote, crotia, ecuador, 
	england, france, germany, greece, italy, japan, mexico, netherland, portugal, russia, southkorea, spain, 
	switzerland, turkey, ukraine, uruguay, usa;
	// Use this for initialization

	public void Start () {
			// GetInt returns 0 when a key is absent, so a first run starts at level 0 with a high
			// score of 0.
			highScore = PlayerPrefs.GetInt("HighScore");
		listNo = PlayerPrefs.GetInt ("CurrentLevel");
		// Example: a saved high score of 5 and a current level of 7 give a high score of 7, shown
		// as Level 8.
		if (listNo > highScore) highScore = listNo;
		// Written back on every Start, even when it is unchanged.
		PlayerPrefs.SetInt ("HighScore", highScore);


			// Converts the zero-based level to the one-based number shown on screen.
			int currentLevel = listNo + 1;

		currentLevelText.text = "Current : Level " + currentLevel;

		highScoreText.text =  "High Score : Level " + (highScore + 1);

		
		// The opponent order is set by these level numbers, not by field order: 0 is Ecuador, 1
		// Australia, 2 South Korea and 28 Spain. A level outside 0 to 28 matches no branch and
		// leaves the texture and name unchanged.
		if (listNo ==4) {
			jersey.mainTexture = algeria;
			rakipText.text = "Algeria";
		}

		else if (listNo == 27) {
			jersey.mainTexture = argentina;
			rakipText.text = "Argentina";
		}

		else if (listNo == 5) {
			jersey.mainTexture = austria;
			rakipText.text = "Austria";
		}

		else if (listNo == 1) {
			jersey.mainTexture = australia;
			rakipText.text = "Australia";
		}

		else if (listNo == 20) {
			jersey.mainTexture = belgium;
			rakipText.text = "Belgium";
		}

		else if (listNo == 24) {
			jersey.mainTexture = brazil;
			rakipText.text = "Brazil";
		}

		else if (listNo == 10) {
			jersey.mainTexture = cameroon;
			rakipText.text = "Cameroon";
		}

		else if (listNo == 15) {
			jersey.mainTexture = chile;
			rakipText.text = "Chile";
		}

		else if (listNo == 14) {
			jersey.mainTexture = colombia;
			rakipText.text = "Colombia";
		}

		else if (listNo == 17) {
			jersey.mainTexture = crotia;
			rakipText.text = "Crotia";
		}

		else if (listNo == 16) {
			jersey.mainTexture = cote;
			rakipText.text = "Cote d'Ivoire";
		}

		else if (listNo == 0) {
			jersey.mainTexture = ecuador;
			rakipText.text = "Ecuador";
		}


		else if (listNo == 21) {
			jersey.mainTexture = england;
			rakipText.text = "England";
		}

		else if (listNo == 26) {
			jersey.mainTexture = france;
			rakipText.text = "France";
		}

		else if (listNo == 25) {
			jersey.mainTexture = germany;
			rakipText.text = "Germany";
		}

		else if (listNo == 3) {
			jersey.mainTexture = greece;
			rakipText.text = "Greece";
		}

		else if (listNo == 23) {
			jersey.mainTexture = italy;
			rakipText.text = "Italy";
		}

		else if (listNo == 11) {
			jersey.mainTexture = japan;
			rakipText.text = "Japan";
		}

		else if (listNo == 6) {
			jersey.mainTexture = mexico;
			rakipText.text = "Mexico";
		}

		else if (listNo == 22) {
			jersey.mainTexture = netherland;
			rakipText.text = "Netherland";
		}

		else if (listNo == 19) {
			jersey.mainTexture = portugal;
			rakipText.text = "Portugal";
		}


		else if (listNo == 8) {
			jersey.mainTexture = russia;
			rakipText.text = "Russia";
		}

		else if (listNo == 2) {
			jersey.mainTexture = southkorea;
			rakipText.text = "South Korea";
		}

		else if (listNo == 28) {
			jersey.mainTexture = spain;
			rakipText.text = "Spain";
		}

		else if (listNo == 9) {
			jersey.mainTexture = switzerland;
			rakipText.text = "Switzerland";
		}

		else if (listNo == 12) {
			jersey.mainTexture = turkey;
			rakipText.text = "Turkey";
		}

		else if (listNo == 18) {
			jersey.mainTexture = uruguay;
			rakipText.text = "Uruguay";
		}

		else if (listNo == 13) {
			jersey.mainTexture = usa;
			rakipText.text = "USA";
		}

		else if (listNo == 7) {
			jersey.mainTexture = ukraine;
			rakipText.text = "Ukraine";
		}

		
	}


	/// <summary>
	/// A stored value above 28 also falls to the else branch and resets to 0.
	/// </summary>
	public void Listup () {
		// After the last opponent at 28 it wraps to 0.
		if (listNo <28) listNo++;
		else listNo = 0;

		// The new level is only saved here; the texts and jersey update when Start runs again.
		PlayerPrefs.SetInt("CurrentLevel",listNo);

	}
}
