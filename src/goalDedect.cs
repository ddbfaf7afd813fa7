/*
 * Detects the ball named "top" entering this trigger, counts goals and runs the reset after each
 * one. OnTriggerEnter sets isGoal, plays the crowd sound, adds a point and starts the Wait
 * coroutine. While isGoal holds, Update freezes all six player bodies and walks them back to fixed
 * kickoff spots. Wait lifts the ball above the centre and, six seconds after the goal, releases
 * everything with a random kick unless three goals have been scored.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class goalDedect : MonoBehaviour {

	public GameObject ball;
	public Text scoreText;
	public GameObject winText;
	/// <summary>
	/// Goals scored so far; three ends the game.
	/// </summary>
	public int score;
	public Rigidbody player1,player2,player3,rakip1,rakip2,rakip3;
	public float speed;
	public float speedTop;
	/// <summary>
	/// True from a goal until play resumes in Wait; Update and OnTriggerEnter both key off it.
	/// </summary>
	public bool isGoal;
	public float bounce;


	public GameObject gameOverCanvas;
	public Transform CrowdSound, whistlleSound;

	public void Start () {
		speed = 10;
		speedTop = 5;
		score = 0;

		UpdateScore ();
		winText.SetActive (false);
		gameOverCanvas.SetActive (false);
	}	

	public void OnTriggerEnter (Collider col){
		// The isGoal guard stops the same goal from counting again while the ball is still around
		// the trigger.
		if( col.gameObject.name =="top" && isGoal == false) {
			isGoal = true;
			CrowdSound.GetComponent<AudioSource> ().Play ();
			AddScore (1);
			UpdateScore ();	
			// The string must match the coroutine's method name exactly.
			StartCoroutine ("Wait");
		}
	}

	public void Update () {
		if (isGoal == true)  {
			// Kinematic bodies ignore forces, so the position writes below move them without
			// physics pushing back.
			player1.isKinematic = true;
			player2.isKinematic = true;
			player3.isKinematic = true;
			rakip1.isKinematic = true;
			rakip2.isKinematic = true;
			rakip3.isKinematic = true;

			ball.GetComponent<Collider> ().material.bounciness = 0.01f;

			// This is checked every frame while isGoal is true, so the panels appear on the third
			// goal and stay, because Wait does not clear isGoal at that score.
			if (score == 3)  {
				gameOverCanvas.SetActive (true);
				winText.SetActive (true);
			}

			bounce = Time.unscaledTime;


			// step is the distance each body may move this frame. At speed 10 and a 0.02 s frame
			// it is 0.2 units, so a body 6 units away arrives in 30 frames.
			float step = speed * Time.deltaTime;
			// Bodies on one side go to x -10 and -20, and those on the other side to 4.2 and 14.1,
			// all at height 2.5.
			player1.transform.position = Vector3.MoveTowards (player1.transform.position, new Vector3 (-10, 2.5f, -3.7f), step);
			player2.transform.position = Vector3.MoveTowards (player2.transform.position, new Vector3 (-10, 2.5f, 3.7f), step);
			player3.transform.position = Vector3.MoveTowards (player3.transform.position, new Vector3 (-20, 2.5f, 0), step);

			rakip1.transform.position = Vector3.MoveTowards (rakip1.transform.position, new Vector3 (4.2f, 2.5f, -3.7f), step);
			rakip2.transform.position = Vector3.MoveTowards (rakip2.transform.position, new Vector3 (4.2f, 2.5f, 3.7f), step);
			rakip3.transform.position = Vector3.MoveTowards (rakip3.transform.position, new Vector3 (14.1f, 2.5f, 0), step);
	

			{Quaternion rot=player1.transform.rotation;rot.x=0;player1.transform.rotation=rot;}

			{Quaternion rot=player2.transform.rotation;rot.x=0;player2.transform.rotation=rot;}

			{Quaternion rot=player3.transform.rotation;rot.x=0;player3.transform.rotation=rot;}
			{Quaternion rot=rakip1.transform.rotation;rot.x=0;rakip1.transform.rotation=rot;}

			{Quaternion rot=rakip2.transform.rotation;rot.x=0;rakip2.transform.rotation=rot;}

			{Quaternion rot=rakip3.transform.rotation;rot.x=0;rakip3.transform.rotation=rot;}

			{Quaternion rot=player1.transform.rotation;rot.z=0;player1.transform.rotation=rot;}

			{Quaternion rot=player2.transform.rotation;rot.z=0;player2.transform.rotation=rot;}

			{Quaternion rot=player3.transform.rotation;rot.z=0;player3.transform.rotation=rot;}
			{Quaternion rot=rakip1.transform.rotation;rot.z=0;rakip1.transform.rotation=rot;}

			{Quaternion rot=rakip2.transform.rotation;rot.z=0;rakip2.transform.rotation=rot;}

			{Quaternion rot=rakip3.transform.rotation;rot.z=0;rakip3.transform.rotation=rot;}

		}
	}
	/// <summary>
	/// Adds the given amount to the count and refreshes the text at once.
	/// </summary>
	public void AddScore (int newScoreValue){
		score += newScoreValue;
		UpdateScore ();
	}

	public void UpdateScore (){
		scoreText.text = score.ToString ();
	}



	/// <summary>
	/// Runs once per goal: 4 s of celebration, then the ball is parked and made kinematic, then 2 s
	/// more before kickoff.
	/// </summary>
	public IEnumerator Wait() {
		yield return new WaitForSeconds(4);

		ball.GetComponent<Rigidbody> ().isKinematic = true;
		ball.transform.position = new Vector3(-3,12,0);
		yield return new WaitForSeconds(2);

		// Play resumes only below three goals and only if the ball is still at the parked spot;
		// otherwise isGoal stays true and Update keeps everything frozen.
		if (score<3 && ball.transform.position == new Vector3(-3,12,0) ) {
		

		ball.GetComponent<Rigidbody> ().isKinematic = false;
		player1.isKinematic = false;
		player2.isKinematic = false;
		player3.isKinematic = false;
		rakip1.isKinematic = false;
		rakip2.isKinematic = false;
		rakip3.isKinematic = false;
		whistlleSound.GetComponent<AudioSource> ().Play ();
		// The int overload of Random.Range excludes its upper bound, so each sideways speed is a
		// whole number from -4 to 3.
		ball.GetComponent<Rigidbody> ().velocity = new Vector3 (Random.Range(-4,4), 5, Random.Range(-4,4));
		// Cleared last, so Update stops pulling players home only after they have been released.
		isGoal = false;
		}
	}
}
