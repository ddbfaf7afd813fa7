/*
 * Each frame, sets the ball's bounciness from its height, so it bounces less the higher it is,
 * then lowers it further when the ball is past either end in x.
 */
using UnityEngine;

public class ziplaIptal : MonoBehaviour {

	public Rigidbody ball;
	public float bounce;
	// Update is called once per frame
	public void Update () {

		// bounce keeps the value from the previous frame, because it is read before the checks
		// below change it.
		bounce = ball.GetComponent<Collider> ().material.bounciness;
			// Example: a height of 5 gives 0.3, but an x of 20 then overrides it to 0.02, because
			// the x checks run last.
			if (ball.position.y <=3) ball.GetComponent<Collider> ().material.bounciness = 1;
			if (ball.position.y >3 && ball.position.y <10 ) ball.GetComponent<Collider> ().material.bounciness = 0.3f;
			if (ball.position.y >=10) ball.GetComponent<Collider> ().material.bounciness = 0.15f;
			if (ball.position.x <-23.35f) ball.GetComponent<Collider> ().material.bounciness = 0.02f;
			if (ball.position.x >17.7f) ball.GetComponent<Collider> ().material.bounciness = 0.02f;
	}
}
