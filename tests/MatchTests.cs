/*
 * Tests match flow: goal detection and restart, the goal-area wall, and the start panel. Trigger
 * messages are sent by hand and one-second frames are stepped, then scores, kinematic flags,
 * positions, sounds and panel visibility are checked. Goal() and Area() each build their script
 * and run one frame so Start has run before any message arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests : Scene
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test gets its own ball at (0, 3, 0).
	/// </summary>
	Rigidbody ball = Body("top", 0, 3, 0);

	goalDedect Goal()
	{
		goalDedect goal = new GameObject("goal").AddComponent<goalDedect>();
		goal.ball = ball.gameObject;
		goal.scoreText = new GameObject("scoreText").AddComponent<Text>();
		goal.winText = new GameObject("winText");
		goal.gameOverCanvas = new GameObject("gameOverCanvas");
		goal.CrowdSound = Sound().transform;
		goal.whistlleSound = Sound().transform;
		// All six bodies start at one spot, so the reset assertions can show that each body was
		// moved to its own kickoff point.
		goal.player1 = Body("player1", 0, 2.5f, 0);
		goal.player2 = Body("player2", 0, 2.5f, 0);
		goal.player3 = Body("player3", 0, 2.5f, 0);
		goal.rakip1 = Body("rakip1", 0, 2.5f, 0);
		goal.rakip2 = Body("rakip2", 0, 2.5f, 0);
		goal.rakip3 = Body("rakip3", 0, 2.5f, 0);
		Engine.Frame(1);
		return goal;
	}

	/// <summary>
	/// Steps whole one-second frames, so a coroutine waiting a given number of seconds comes due on
	/// a frame boundary.
	/// </summary>
	static void Frames(int seconds)
	{
		for (int i = 0; i < seconds; i++) Engine.Frame(1);
	}

	[Fact]
	public void GoalDedectScoresFreezesRestartsAndWinsAtThree()
	{
		goalDedect goal = Goal();
		// Tilting player1 lets the test check that the restart zeroes the x and z parts of its
		// rotation.
		goal.player1.rotation = new Quaternion(0.3f, 0.4f, 0.2f, 0.8f);
		goal.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		// The second entry comes straight after the first, and the score must still read 1, so an
		// entry during a goal does not count twice.
		goal.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		Assert.Equal("1", goal.scoreText.text);
		Assert.True(goal.CrowdSound.GetComponent<AudioSource>().isPlaying);
		Frames(1);
		Rigidbody[] bodies = { goal.player1, goal.player2, goal.player3, goal.rakip1, goal.rakip2, goal.rakip3 };
		Assert.All(bodies, body => Assert.True(body.isKinematic));
		Assert.Equal(0, goal.player1.rotation.x);
		Assert.Equal(0, goal.player1.rotation.z);
		// Four seconds after the goal every body is back at its kickoff spot. The ball is held
		// kinematic at the drop point (-3, 12, 0) and the whistle has not yet sounded.
		Frames(3);
		Near(new Vector3(-10, 2.5f, -3.7f), goal.player1.position);
		Near(new Vector3(-10, 2.5f, 3.7f), goal.player2.position);
		Near(new Vector3(-20, 2.5f, 0), goal.player3.position);
		Near(new Vector3(4.2f, 2.5f, -3.7f), goal.rakip1.position);
		Near(new Vector3(4.2f, 2.5f, 3.7f), goal.rakip2.position);
		Near(new Vector3(14.1f, 2.5f, 0), goal.rakip3.position);
		Near(new Vector3(-3, 12, 0), ball.position);
		Assert.True(ball.isKinematic);
		Assert.False(goal.whistlleSound.GetComponent<AudioSource>().isPlaying);
		// Six seconds after the goal everything is released. The ball has an upward speed of 5 and
		// the whistle plays.
		Frames(2);
		Assert.False(ball.isKinematic);
		Assert.All(bodies, body => Assert.False(body.isKinematic));
		Assert.Equal(5, ball.velocity.y);
		Assert.True(goal.whistlleSound.GetComponent<AudioSource>().isPlaying);
		// Each of two more goals gets six seconds to finish its restart. The win text must stay
		// hidden until the third goal.
		for (int i = 0; i < 2; i++)
		{
			Assert.False(goal.winText.activeSelf);
			goal.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
			Frames(6);
		}
		Assert.Equal("3", goal.scoreText.text);
		Assert.True(goal.winText.activeSelf);
		Assert.True(goal.gameOverCanvas.activeSelf);
		// After the winning goal, player1 stays kinematic, so play remains frozen.
		Assert.True(goal.player1.isKinematic);
	}

	[Fact]
	public void GoalDedectIgnoresOtherObjectsAndWaitsForTheBallAtTheDropPoint()
	{
		goalDedect goal = Goal();
		// A player's collider entering the goal must not score or freeze anything.
		goal.gameObject.SendMessage("OnTriggerEnter", goal.player1.GetComponent<Collider>());
		Frames(6);
		Assert.Equal("0", goal.scoreText.text);
		Assert.False(goal.player1.isKinematic);
		goal.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		Frames(4);
		// The ball is moved one unit off the drop point. Two seconds later the bodies are still
		// frozen, so release waits for the ball to be back at the drop point. Vector3 equality
		// uses a 1e-5 tolerance, so one unit is clearly off.
		ball.position = new Vector3(-3, 11, 0);
		Frames(2);
		Assert.True(ball.isKinematic);
		Assert.True(goal.player1.isKinematic);
	}

	static Collider Player(string name)
	{
		return Body(name, 20, 2.5f, 0).GetComponent<Collider>();
	}

	/// <summary>
	/// The wall starts at y -7. The area runs one frame before the given players enter it.
	/// </summary>
	static kalefoul Area(params Collider[] players)
	{
		kalefoul area = new GameObject("area").AddComponent<kalefoul>();
		area.duvar = new GameObject("duvar").transform;
		area.duvar.position = new Vector3(19.56f, -7, 0);
		area.buzzer = Sound().transform;
		Engine.Frame(1);
		foreach (Collider player in players) area.gameObject.SendMessage("OnTriggerEnter", player);
		return area;
	}

	[Fact]
	public void KalefoulRaisesTheWallWithABuzzerAfterTenSecondsOfAllThree()
	{
		kalefoul area = Area(Player("player1"), Player("player2"), Player("player3"));
		// 9.9 s after all three enter, the wall is still at -7. At 11.1 s it is at 3 and the
		// buzzer has played. At 12.1 s it has reached 4.5.
		Frames(9);
		Engine.Frame(0.9f);
		Near(new Vector3(19.56f, -7, 0), area.duvar.position);
		Engine.Frame(0.2f);
		Engine.Frame(1);
		Near(new Vector3(19.56f, 3, 0), area.duvar.position);
		Assert.True(area.buzzer.GetComponent<AudioSource>().isPlaying);
		Engine.Frame(1);
		Near(new Vector3(19.56f, 4.5f, 0), area.duvar.position);
	}

	[Fact]
	public void KalefoulSinksTheWallWhenAPlayerLeavesAndNeverRaisesItForTwo()
	{
		Collider player2 = Player("player2");
		kalefoul three = Area(Player("player1"), player2, Player("player3"));
		kalefoul two = Area(Player("player1"), Player("player2"));
		Frames(5);
		// Leaving and re-entering at five seconds restarts the count. Seven more seconds (12 in
		// all, 7 since re-entry) leaves the wall down, and five more raises it.
		three.gameObject.SendMessage("OnTriggerExit", player2);
		three.gameObject.SendMessage("OnTriggerEnter", player2);
		Frames(7);
		Near(new Vector3(19.56f, -7, 0), three.duvar.position);
		Frames(5);
		Near(new Vector3(19.56f, 4.5f, 0), three.duvar.position);
		// Once a player leaves a raised wall, it is back at -7 two seconds later.
		three.gameObject.SendMessage("OnTriggerExit", player2);
		Frames(2);
		Near(new Vector3(19.56f, -7, 0), three.duvar.position);
		// The area that only ever held two players never raised its wall or sounded its buzzer.
		Near(new Vector3(19.56f, -7, 0), two.duvar.position);
		Assert.False(two.buzzer.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void StartGameFreezesUntilTheStartButton()
	{
		startGame start = new GameObject("startPanel").AddComponent<startGame>();
		start.ball = ball.gameObject;
		start.whistle = Sound().transform;
		// The panel's Start runs on the first frame and freezes time. GameStart then sets the
		// scale to 1.5, hides the panel and sounds the whistle.
		Engine.Frame(0.02f);
		Assert.Equal(0, Time.timeScale);
		start.GameStart();
		Assert.Equal(1.5f, Time.timeScale);
		Assert.False(start.gameObject.activeSelf);
		Assert.True(start.whistle.GetComponent<AudioSource>().isPlaying);
	}
}
