using UnityEngine;

public class BallRescue : MonoBehaviour 
{
	public Rigidbody ball; //reference for ball object.....

	public float startTime;

	/// <summary>
	/// Restarts the timer each time something enters the trigger, so the five seconds count from
	/// the latest entry.
	/// </summary>
	void OnTriggerEnter (Collider col){
		startTime=Time.time;
	}
	
	/// <summary>
	/// While something stays inside longer than 5 seconds, a small upward push is added on every
	/// physics step until it leaves.
	/// </summary>
	void OnTriggerStay(){	
		
		if (Time.time-startTime>5){
			ball.AddForce(Vector3.up*5);} //code will only execute if ball is stuck for 5 seconds!....
	}

}
