using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Scene
{
	static T Panel<T>() where T : MonoBehaviour, new()
	{
		return new GameObject("panel").AddComponent<T>();
	}

	/// <summary>
	/// Application.quitting is static, so the handler is removed after the button runs. Otherwise
	/// it would still be attached in later tests.
	/// </summary>
	static bool Quits(System.Action button)
	{
		bool quit = false;
		System.Action quitting = () => quit = true;
		Application.quitting += quitting;
		button();
		Application.quitting -= quitting;
		return quit;
	}

	static void Loads(System.Action button, string scene, float timeScale)
	{
		// Zeroing the scale first means each assertion sees the value that this button set, not
		// one left over from the previous call.
		Time.timeScale = 0;
		button();
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(timeScale, Time.timeScale);
	}

	[Fact]
	public void PlayGameButtonsLoadScenesPauseResumeResetAndQuit()
	{
		playGame menu = Panel<playGame>();
		PlayerPrefs.SetInt("CurrentLevel", 5);
		PlayerPrefs.SetInt("HighScore", 8);
		// Game scenes load with a time scale of 1.5, and the menu scenes load with 0.
		Loads(menu.PlayGame, "game1player", 1.5f);
		Loads(menu.PlayGame2, "game2player", 1.5f);
		Loads(menu.PlayGameTurnuva, "gameTurnuva", 1.5f);
		Loads(menu.TeamSelect, "teamSelect", 0);
		Loads(menu.MainMenuGame, "mainMenu", 0);
		Loads(menu.TurnuvaMenu, "turnuvaMenu", 0);
		menu.PauseGame();
		Assert.Equal(0, Time.timeScale);
		menu.ResumeGame();
		Assert.Equal(1.5f, Time.timeScale);
		Assert.False(menu.gameObject.activeSelf);
		// ResetScores clears CurrentLevel to 0 but must leave HighScore at 8.
		menu.ResetScores();
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.Equal(8, PlayerPrefs.GetInt("HighScore"));
		Assert.True(Quits(menu.AppQuit));
	}

	[Fact]
	public void ExitCanvasStartsHiddenPopsUpGoesBackToMainAndQuits()
	{
		exitCanvas exit = Panel<exitCanvas>();
		Engine.Frame(0.02f);
		Assert.False(exit.gameObject.activeSelf);
		exit.popUpExitMenu();
		Assert.True(exit.gameObject.activeSelf);
		exit.BackToMain();
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.True(Quits(exit.AppQuit));
	}

	[Fact]
	public void OptionCanvasStartsHiddenAndPopsUp()
	{
		optionCanvas options = Panel<optionCanvas>();
		Engine.Frame(0.02f);
		Assert.False(options.gameObject.activeSelf);
		options.popUpExitMenu();
		Assert.True(options.gameObject.activeSelf);
	}

	[Fact]
	public void CloseButtonShowsThePanelAtStartAndClosesIt()
	{
		closeButton panel = Panel<closeButton>();
		Engine.Frame(0.02f);
		Assert.True(panel.gameObject.activeSelf);
		panel.Close();
		Assert.False(panel.gameObject.activeSelf);
	}

	[Fact]
	public void SetActiveHidesTheObjectAtStart()
	{
		setActive hidden = Panel<setActive>();
		Engine.Frame(0.02f);
		Assert.False(hidden.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(7, "High Score: Level 8")]
	[InlineData(null, "High Score: Level 1")]
	public void HihgScoreShowsTheSavedHighScore(int? saved, string shown)
	{
		if (saved != null) PlayerPrefs.SetInt("HighScore", saved.Value);
		hihgScore score = Panel<hihgScore>();
		score.highScoreText = new GameObject("text").AddComponent<Text>();
		Engine.Frame(0.02f);
		Assert.Equal(shown, score.highScoreText.text);
	}

	static turnuvaKontrol Tournament()
	{
		turnuvaKontrol tournament = Panel<turnuvaKontrol>();
		Fill<Texture>(tournament);
		tournament.jersey = new Material();
		tournament.rakipText = new GameObject("rakipText").AddComponent<Text>();
		tournament.currentLevelText = new GameObject("currentLevelText").AddComponent<Text>();
		tournament.highScoreText = new GameObject("highScoreText").AddComponent<Text>();
		Engine.Frame(0.02f);
		return tournament;
	}

	[Fact]
	public void TurnuvaKontrolShowsTheLevelAndOpponentAndListupSavesTheNext()
	{
		// A saved level of 5 shows as Level 6 and a high score of 9 as Level 10, with Austria as
		// the opponent. Listup then saves 6, one past the stored level.
		PlayerPrefs.SetInt("CurrentLevel", 5);
		PlayerPrefs.SetInt("HighScore", 9);
		turnuvaKontrol tournament = Tournament();
		Assert.Equal("Current : Level 6", tournament.currentLevelText.text);
		Assert.Equal("High Score : Level 10", tournament.highScoreText.text);
		Assert.Equal("Austria", tournament.rakipText.text);
		Assert.Same(tournament.austria, tournament.jersey.mainTexture);
		tournament.Listup();
		Assert.Equal(6, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void TurnuvaKontrolRaisesTheHighScoreAndListupWrapsFrom28To0()
	{
		// A high score of 3 below the current level of 28 is raised to 28 and shown as Level 29.
		// Listup then wraps the level from 28 back to 0.
		PlayerPrefs.SetInt("CurrentLevel", 28);
		PlayerPrefs.SetInt("HighScore", 3);
		turnuvaKontrol tournament = Tournament();
		Assert.Equal(28, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal("High Score : Level 29", tournament.highScoreText.text);
		Assert.Equal("Spain", tournament.rakipText.text);
		Assert.Same(tournament.spain, tournament.jersey.mainTexture);
		tournament.Listup();
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void TurnuvaKontrolWithNothingSavedStartsAtLevel1AgainstEcuador()
	{
		// With nothing saved, both values read 0 and show as Level 1, and the opponent is Ecuador.
		turnuvaKontrol tournament = Tournament();
		Assert.Equal("Current : Level 1", tournament.currentLevelText.text);
		Assert.Equal("High Score : Level 1", tournament.highScoreText.text);
		Assert.Equal("Ecuador", tournament.rakipText.text);
		Assert.Same(tournament.ecuador, tournament.jersey.mainTexture);
	}

	[Fact]
	public void JerseyClubButtonsPutTheirMaterial()
	{
		jersey shirt = Panel<jersey>();
		Renderer renderer = shirt.gameObject.AddComponent<MeshRenderer>();
		Fill<Material>(shirt);
		foreach (string club in new[] { "Atletico", "Besiktas", "Fener", "Gs", "Barca", "Turkiye", "Real", "Grili", "Giresun" })
		{
			// Each button method is found by name. Its material field uses the same name in lower
			// case, for example Fener and fener.
			typeof(jersey).GetMethod(club).Invoke(shirt, null);
			Assert.Same(Field(shirt, club.ToLower()), renderer.material);
		}
	}

	[Theory]
	[InlineData(5, "brazil")]
	[InlineData(9, "cote")]
	[InlineData(10, "crotia")]
	[InlineData(26, "ukraine")]
	[InlineData(27, "uruguay")]
	[InlineData(28, "usa")]
	public void JerseySelectPutsTheChosenFlag(int index, string nation)
	{
		jerseySelect select = Panel<jerseySelect>();
		Fill<Texture>(select);
		select.jersey = new Material();
		select.list = select.gameObject.AddComponent<Dropdown>();
		select.list.value = index;
		select.Change();
		Assert.Same(Field(select, nation), select.jersey.mainTexture);
	}

	[Fact]
	public void RandomNumberGivesAFreshValueFrom0_5To2_5EachFrame()
	{
		randomNumber number = Panel<randomNumber>();
		System.Collections.Generic.HashSet<float> seen = new System.Collections.Generic.HashSet<float>();
		for (int i = 0; i < 20; i++)
		{
			Engine.Frame(0.02f);
			// Each frame's value must lie within 0.5 to 2.5. More than ten distinct values in
			// twenty frames shows that a fresh value is drawn each frame.
			Assert.InRange((float)number.RakipRandom, 0.5f, 2.5f);
			seen.Add((float)number.RakipRandom);
		}
		Assert.True(seen.Count > 10);
	}

	[Fact]
	public void RatetThisAppOpensTheStoreListing()
	{
		Panel<ratetThisApp>().Rate();
		Assert.Equal("market://details?id=com.example.soccergame", Application.openedURL);
	}
}
