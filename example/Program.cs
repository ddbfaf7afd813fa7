// The host's part: builds the one-player match as the scene game1player holds it, wires the real scripts as the
// scene does, and plays it on the engine stand-in, printing one line at each step.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

class Program
{
	/// <summary>
	/// Kept static so that Play can print player1's centre of mass and the goal's texts after each
	/// batch of frames.
	/// </summary>
	static Rigidbody player1;
	static goalDedect goal;

	/// <summary>
	/// The Collider is what the goal trigger receives in the hand-sent message, and it is where the
	/// bounciness script writes.
	/// </summary>
	static Rigidbody Body(string name, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		go.AddComponent<Collider>();
		return go.AddComponent<Rigidbody>();
	}

	/// <summary>
	/// Returns the Transform because the scripts' sound fields hold Transforms, not AudioSources.
	/// </summary>
	static Transform Sound(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		return go.transform;
	}

	static void Play(string step, int frames)
	{
		// Each 0.02 s frame advances scaled time by 0.02 times Time.timeScale, so anything waiting
		// on time stays still while the scale is 0.
		for (int i = 0; i < frames; i++) Engine.Frame(0.02f);
		Vector3 c = player1.centerOfMass;
		System.Console.WriteLine(step + ": timeScale " + Time.timeScale + ", player1 centre of mass (" + c.x + ", " + c.y + ", " + c.z
			+ "), score " + goal.scoreText.text + ", win text " + (goal.winText.activeSelf ? "shown" : "hidden"));
	}

	static void Main()
	{
		// The ball starts at (-3, 12, 0), the drop point that the match tests expect a restart to
		// put it back on.
		Rigidbody ball = Body("top", -3, 12, 0);
		ball.gameObject.AddComponent<randomStart>();
		ball.gameObject.AddComponent<ziplaIptal>().ball = ball;
		Transform kickSound = Sound("KickSound");

		// These spots are the kickoff points that the match tests expect goalDedect to put each
		// player back on after a goal.
		Rigidbody[] players = { Body("player1", -10, 2.5f, -3.7f), Body("player2", -10, 2.5f, 3.7f), Body("player3", -20, 2.5f, 0) };
		player1 = players[0];
		// Each player gets the other two in ring order. For example, player1 gets player2 then
		// player3, and player3 gets player1 then player2.
		for (int i = 0; i < 3; i++)
		{
			centreOfMass1 p = players[i].gameObject.AddComponent<centreOfMass1>();
			p.rb = players[i];
			p.rb2 = players[(i + 1) % 3];
			p.rb3 = players[(i + 2) % 3];
			p.ball = ball.transform;
			p.KickSound = kickSound;
			p.PlayerText = new GameObject("PlayerText");
		}

		Texture spain = new Texture();
		Rigidbody[] rakip = { Body("rakip1", 4.2f, 2.5f, -3.7f), Body("rakip2", 4.2f, 2.5f, 3.7f), Body("rakip3", 14.1f, 2.5f, 0) };
		// Only the first two opponents get RakipAI, each pointed at the other one and at rakip3,
		// which gets the keeper script instead.
		for (int i = 0; i < 2; i++)
		{
			RakipAI r = rakip[i].gameObject.AddComponent<RakipAI>();
			r.rb2 = rakip[1 - i];
			r.rb3 = rakip[2];
			r.ball = ball.transform;
			r.KickSound = kickSound;
			r.spain = spain;
			r.rakipF = new GameObject("rakipF");
			// The same Texture object goes into the field and the jersey material. The player
			// tests show that an opponent takes a nation's settings only when its jersey texture
			// is that nation's own object.
			r.rakipF.AddComponent<MeshRenderer>().material = new Material { mainTexture = spain };
		}
		RakipAIKaleci keeper = rakip[2].gameObject.AddComponent<RakipAIKaleci>();
		keeper.ball = ball.transform;
		keeper.KickSound = kickSound;

		goal = new GameObject("goal").AddComponent<goalDedect>();
		goal.ball = ball.gameObject;
		goal.scoreText = new GameObject("scoreText").AddComponent<Text>();
		goal.winText = new GameObject("winText");
		goal.gameOverCanvas = new GameObject("gameOverCanvas");
		goal.CrowdSound = Sound("CrowdSound");
		goal.whistlleSound = Sound("whistle");
		goal.player1 = players[0];
		goal.player2 = players[1];
		goal.player3 = players[2];
		goal.rakip1 = rakip[0];
		goal.rakip2 = rakip[1];
		goal.rakip3 = rakip[2];

		startGame start = new GameObject("startPanel").AddComponent<startGame>();
		start.ball = ball.gameObject;
		start.whistle = goal.whistlleSound;

		// startGame's Start runs in the first frame and sets the time scale to 0, so these frames
		// leave the match frozen.
		Play("frozen", 10);
		start.GameStart();
		CrossPlatformInputManager.SetAxis("Horizontal", 1);
		// After GameStart the scale is 1.5, so each frame advances 0.03 s of scaled time while the
		// joystick is held right.
		Play("started, joystick right", 10);
		for (int goals = 1; goals <= 3; goals++)
		{
			// With no physics, the ball entering the goal is sent by hand. 250 frames at scale 1.5
			// give 7.5 s of scaled time for each restart, and the third goal should show the win
			// text.
			goal.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
			Play("goal " + goals, 250);
		}
	}
}
