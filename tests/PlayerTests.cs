using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class PlayerTests : Scene
{
	Rigidbody ball = Body("top", 0, 3, 0);
	AudioSource kick = Sound();

	// Heads the ball from a player in the air, with the ball turned and off the z = 0 line.
	Vector3 Header(Component player)
	{
		// A fixed pose means every header starts from the same rotation and position, which lets
		// the expected velocities be compared exactly.
		ball.rotation = new Quaternion(0.3f, 0.4f, 0.2f, 0.8f);
		ball.position = new Vector3(0, 3, 1);
		player.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = ball.gameObject });
		return ball.velocity;
	}

	[Fact]
	public void CentreOfMass1SteersTheNearerPlayersAndHeadsAlongRight()
	{
		// The ball is at (0, 3, 0), so team[0] is 1 away, team[1] is 2 away and team[2] is about
		// 5.1 away.
		centreOfMass1[] team = Team<centreOfMass1>(ball, kick, new Vector3(1, 2.5f, 0), new Vector3(2, 2.5f, 0), new Vector3(5, 2.5f, 1));
		CrossPlatformInputManager.SetAxis("Horizontal", 0.5f);
		CrossPlatformInputManager.SetAxis("Vertical", -1);
		Engine.Frame(0.02f);
		// Horizontal 0.5 with Vertical -1 gives team[1] a centre of mass of (1, -2.2, -2) and
		// shows its text. The far team[2] leans (-1, -2.2, -0.6) with its text hidden.
		Near(new Vector3(1, -2.2f, -2), team[1].rb.centerOfMass);
		Assert.True(team[1].PlayerText.activeSelf);
		Near(new Vector3(-1, -2.2f, -0.6f), team[2].rb.centerOfMass);
		Assert.False(team[2].PlayerText.activeSelf);
		team[0].jump();
		Near(new Vector3(0, 80, 0), team[0].rb.velocity);
		Near(new Vector3(1, 0.2f, -0.08f), Header(team[0]));
		Assert.True(kick.isPlaying);
	}

	[Fact]
	public void CentreOfMass2SteersByItsOwnAxesLeansTheOtherWayAndHeadsAlongMinusRight()
	{
		centreOfMass2[] team = Team<centreOfMass2>(ball, kick, new Vector3(1, 2.5f, 0), new Vector3(2, 2.5f, 0), new Vector3(5, 2.5f, -1));
		CrossPlatformInputManager.SetAxis("Horizontal2", -0.5f);
		CrossPlatformInputManager.SetAxis("Vertical2", 1);
		Engine.Frame(0.02f);
		// Mirrored inputs on the second axes give mirrored leans: (-1, -2.2, 2) for team[0] and
		// (1, -2.2, 0.6) for the far player.
		Near(new Vector3(-1, -2.2f, 2), team[0].rb.centerOfMass);
		Assert.True(team[0].PlayerText.activeSelf);
		Near(new Vector3(1, -2.2f, 0.6f), team[2].rb.centerOfMass);
		Assert.False(team[2].PlayerText.activeSelf);
		team[0].jump();
		Near(new Vector3(0, 80, 0), team[0].rb.velocity);
		Near(new Vector3(-1, 0.2f, -0.08f), Header(team[0]));
		Assert.True(kick.isPlaying);
	}

	[Fact]
	public void HeaderNeedsTheBallNamedTopAndAHighBodyAndJumpNeedsALowSlowOne()
	{
		centreOfMass1[] team = Team<centreOfMass1>(ball, kick, new Vector3(1, 2.2f, 0), new Vector3(2, 2.9f, 0), new Vector3(5, 2.5f, 1));
		Engine.Frame(0.02f);
		// A body at height 2.2 is too low to head, so the ball's velocity stays zero.
		Near(new Vector3(0, 0, 0), Header(team[0]));
		// Once the ball is renamed, even the body at 2.9 does not head it and the kick sound stays
		// silent.
		ball.gameObject.name = "ball";
		Near(new Vector3(0, 0, 0), Header(team[1]));
		Assert.False(kick.isPlaying);
		// The jump must do nothing for the body at 2.9, or for team[2] while it moves at speed 3
		// along z or x.
		team[1].jump();
		team[2].rb.velocity = new Vector3(0, 0, -3);
		team[2].jump();
		team[2].rb.velocity = new Vector3(3, 0, 0);
		team[2].jump();
		Assert.Equal(0, team[1].rb.velocity.y);
		Assert.Equal(0, team[2].rb.velocity.y);
	}

	[Fact]
	public void AFallenPlayerOrKeeperIsPutBackAtY3()
	{
		centreOfMass1[] team = Team<centreOfMass1>(ball, kick, new Vector3(1, -2.1f, 4), new Vector3(2, 2.5f, 0), new Vector3(5, 2.5f, 1));
		RakipAIKaleci keeper = Body("rakip3", 14, -2.1f, 1).gameObject.AddComponent<RakipAIKaleci>();
		keeper.ball = ball.transform;
		Engine.Frame(0.02f);
		// Bodies that have fallen to y -2.1 are put back at y 3 with x and z kept: (1, 3, 4) and
		// (14, 3, 1).
		Near(new Vector3(1, 3, 4), team[0].rb.position);
		Near(new Vector3(14, 3, 1), keeper.rb.position);
	}

	RakipAI[] Opponents(Texture jersey)
	{
		RakipAI[] team = Team<RakipAI>(ball, kick, new Vector3(5, 2.5f, 2), new Vector3(6, 2.5f, 0), new Vector3(10, 2.5f, -1));
		foreach (RakipAI r in team)
		{
			Fill<Texture>(r);
			r.rakipF = new GameObject("rakipF");
			// A null jersey gets the opponent's own spain texture, which the test expects to
			// switch on Spain's settings.
			r.rakipF.AddComponent<MeshRenderer>().material = new Material { mainTexture = jersey ?? r.spain };
			// These inspector values are kept only when the jersey matches no nation.
			r.frekans = 7;
			r.shoot = 9;
		}
		return team;
	}

	[Fact]
	public void RakipAIPlaysByItsNationLeansToTheBallAndHeadsAlongMinusRight()
	{
		RakipAI[] team = Opponents(null);
		Engine.Frame(0.02f);
		// With Spain's jersey, frekans becomes 1 and shoot becomes 100.
		Assert.Equal(1, team[0].frekans);
		Assert.Equal(100, team[0].shoot);
		Near(new Vector3(-0.5f, -2.2f, -0.2f), team[0].rb.centerOfMass);
		Near(new Vector3(1, -2.2f, 1), team[2].rb.centerOfMass);
		Engine.Frame(0.9f);
		Assert.Equal(0, team[0].rb.velocity.y);
		Engine.Frame(0.2f);
		Assert.Equal(80, team[0].rb.velocity.y, 3);
		Engine.Frame(0.8f);
		Assert.Equal(80, team[0].rb.velocity.y, 3);
		Engine.Frame(0.2f);
		Assert.Equal(160, team[0].rb.velocity.y, 3);
		Near(new Vector3(-2, 0.2f, -0.08f), Header(team[0]));
		Assert.True(kick.isPlaying);
	}

	[Fact]
	public void RakipAIWithAJerseyOfNoNationKeepsTheInspectorValues()
	{
		RakipAI[] team = Opponents(new Texture());
		Engine.Frame(0.02f);
		Assert.Equal(7, team[0].frekans);
		Assert.Equal(9, team[0].shoot);
	}

	[Fact]
	public void RakipAIKaleciJumpsEveryTwoSecondsFromAwakeAndClearsTheBallAboveY2_7()
	{
		// The keeper stands at 2.75, just above the 2.7 height that the header check in the test
		// name needs.
		RakipAIKaleci keeper = Body("rakip3", 14, 2.75f, 0).gameObject.AddComponent<RakipAIKaleci>();
		keeper.ball = ball.transform;
		keeper.KickSound = kick.transform;
		// Awake runs on the first one-second frame. Jumps then show at 2 s (80), still 80 at 3 s,
		// and 160 at 4 s, which is two seconds apart.
		Engine.Frame(1);
		Engine.Frame(1);
		Assert.Equal(80, keeper.rb.velocity.y, 3);
		Engine.Frame(1);
		Assert.Equal(80, keeper.rb.velocity.y, 3);
		Engine.Frame(1);
		Assert.Equal(160, keeper.rb.velocity.y, 3);
		Near(new Vector3(-2, 0.6f, 0), Header(keeper));
		Assert.True(kick.isPlaying);
	}

	[Fact]
	public void RakipAIKaleciLeansFixedBelowX9AndTowardTheBallFromX9()
	{
		RakipAIKaleci low = Body("rakip3", 8.9f, 2.5f, 1).gameObject.AddComponent<RakipAIKaleci>();
		RakipAIKaleci high = Body("rakip3", 9, 2.5f, -2).gameObject.AddComponent<RakipAIKaleci>();
		low.ball = high.ball = ball.transform;
		Engine.Frame(0.02f);
		// At x 8.9 the keeper leans (1, -2.2, -0.3) whatever the ball does. At x 9 it leans toward
		// the ball at (-0.9, -2.2, 0.2).
		Near(new Vector3(1, -2.2f, -0.3f), low.rb.centerOfMass);
		Near(new Vector3(-0.9f, -2.2f, 0.2f), high.rb.centerOfMass);
	}

	[Fact]
	public void IgnoreColliderStopsTheFootHittingItsPlayer()
	{
		Rigidbody player = Body("player1", 0, 2.5f, 0);
		Rigidbody foot = Body("foot", 0, 0.5f, 0);
		ignoreCollider ignore = player.gameObject.AddComponent<ignoreCollider>();
		ignore.Foot = foot.transform;
		ignore.Player = player.transform;
		Engine.Frame(0.02f);
		Assert.True(Physics.GetIgnoreCollision(foot.GetComponent<Collider>(), player.GetComponent<Collider>()));
	}
}
