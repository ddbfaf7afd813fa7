using UnityEngine;
using Xunit;

public class BallTests : Scene
{
	[Fact]
	public void RandomStartKicksTheBallUpWithSidewaysPartsFromMinus4To3()
	{
		// Two hundred balls make it very likely that each of the eight sideways values is drawn at
		// least once; one missing value would fail the last assertion.
		Rigidbody[] balls = new Rigidbody[200];
		for (int i = 0; i < balls.Length; i++)
		{
			balls[i] = Body("top", 0, 3, 0);
			balls[i].gameObject.AddComponent<randomStart>();
		}
		// A single frame runs Start on every ball, which is where the test expects the kick to be
		// set.
		Engine.Frame(0.02f);
		bool[] seen = new bool[8];
		foreach (Rigidbody ball in balls)
		{
			Assert.Equal(5, ball.velocity.y);
			Assert.InRange(ball.velocity.x, -4, 3);
			Assert.InRange(ball.velocity.z, -4, 3);
			// The cast maps each whole-number part to a slot: -4 goes to index 0 and 3 goes to
			// index 7.
			seen[(int)ball.velocity.x + 4] = true;
		}
		Assert.All(seen, Assert.True);
	}

	[Fact]
	public void BallRescuePushesUpOnlyAfterFiveSecondsInside()
	{
		Rigidbody ball = Body("top", 0, 1, 0);
		BallRescue rescue = new GameObject("rescue").AddComponent<BallRescue>();
		rescue.ball = ball;
		// The ball enters one second in. Frame(5) then puts the stay exactly five seconds after
		// entry, which must not push yet, and the next 0.5 s crosses the threshold.
		Engine.Frame(1);
		rescue.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		Engine.Frame(5);
		rescue.gameObject.SendMessage("OnTriggerStay", ball.GetComponent<Collider>());
		Assert.Equal(0, ball.velocity.y);
		Engine.Frame(0.5f);
		rescue.gameObject.SendMessage("OnTriggerStay", ball.GetComponent<Collider>());
		// The upward push is compared to 0.1 to four decimal places.
		Assert.Equal(0.1f, ball.velocity.y, 4);
	}

	[Fact]
	public void BallRescueRestartsItsFiveSecondsAtEachEntry()
	{
		Rigidbody ball = Body("top", 0, 1, 0);
		BallRescue rescue = new GameObject("rescue").AddComponent<BallRescue>();
		rescue.ball = ball;
		rescue.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		Engine.Frame(4);
		// The second entry at four seconds restarts the count. Two more seconds makes six since
		// the first entry but only two since the last, so there is no push.
		rescue.gameObject.SendMessage("OnTriggerEnter", ball.GetComponent<Collider>());
		Engine.Frame(2);
		rescue.gameObject.SendMessage("OnTriggerStay", ball.GetComponent<Collider>());
		Assert.Equal(0, ball.velocity.y);
	}

	[Theory]
	[InlineData(0, 3, 1)]
	[InlineData(0, 9.9f, 0.3f)]
	[InlineData(0, 10, 0.15f)]
	[InlineData(-23.4f, 2, 0.02f)]
	[InlineData(17.8f, 12, 0.02f)]
	public void ZiplaIptalSetsBouncinessByHeightAndAtTheGoalEnds(float x, float y, float bounciness)
	{
		Rigidbody ball = Body("top", x, y, 0);
		ball.gameObject.AddComponent<ziplaIptal>().ball = ball;
		Engine.Frame(0.02f);
		Assert.Equal(bounciness, ball.GetComponent<Collider>().material.bounciness);
	}

	[Fact]
	public void BallfollowCopiesOnlyTheBallsX()
	{
		GameObject ball = new GameObject("top");
		ball.transform.position = new Vector3(5, 1, 2);
		ballfollow camera = new GameObject("camera").AddComponent<ballfollow>();
		camera.ball = ball;
		camera.follow = camera.gameObject;
		camera.transform.position = new Vector3(0, 3, -10);
		Engine.Frame(0.02f);
		// The camera takes the ball's x of 5 and keeps its own y of 3 and z of -10.
		Near(new Vector3(5, 3, -10), camera.transform.position);
	}

	[Fact]
	public void LookAtFacesTheTarget()
	{
		GameObject target = new GameObject("target");
		target.transform.position = new Vector3(4, 5, 3);
		lookAt looker = new GameObject("looker").AddComponent<lookAt>();
		looker.target = target.transform;
		looker.transform.position = new Vector3(1, 1, 3);
		Engine.Frame(0.02f);
		// The direction from (1, 1, 3) to (4, 5, 3) is (3, 4, 0). Its length is 5, so the unit
		// forward vector is (0.6, 0.8, 0).
		Near(new Vector3(0.6f, 0.8f, 0), looker.transform.forward);
	}
}
