/*
 * Each frame copies the ball's x position onto follow, leaving its y and z unchanged.
 */
using UnityEngine;

public class ballfollow : MonoBehaviour {

	public GameObject ball;
	public GameObject follow;

	void Start () {
	
	}

	void Update () {
	
		Vector3 pos = follow.transform.position;
		pos.x = ball.transform.position.x;
		follow.transform.position = pos;

	}
}
