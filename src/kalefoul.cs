using UnityEngine;
using System.Collections;

/// <summary>
/// Raises a wall in front of the goal when all three players stay in this area for ten seconds.
/// </summary>
public class kalefoul : MonoBehaviour {

	public Transform duvar;
	public bool foul;
	public Transform player1, player2, player3,buzzer;
	public int no1,no2,no3, noToplam;

	// Use this for initialization
	public void Start () {
		foul = false;
			
	}

	/// <summary>
	/// Each flag is 0 or 1, so the total reaches 3 only when all three named players are inside.
	/// </summary>
	public void OnTriggerEnter (Collider col){
		if( col.gameObject.name =="player1") no1 = 1;
		if( col.gameObject.name =="player2") no2 = 1;
		if( col.gameObject.name =="player3") no3 = 1;

		noToplam = no1 + no2 + no3;
		// A new coroutine starts every time the count reaches 3; a player leaving stops them all.
		if(noToplam == 3) StartCoroutine ("Wait");
	}

	public void OnTriggerExit (Collider col){
		if( col.gameObject.name =="player1") no1 = 0;
		if( col.gameObject.name =="player2") no2 = 0;
		if( col.gameObject.name =="player3") no3 = 0;

		noToplam = no1 + no2 + no3;
		if(noToplam != 3) StopCoroutine ("Wait");
	}

	public IEnumerator Wait() {

		yield return new WaitForSeconds(10);
			foul = true;
	}
	
	
	// Update is called once per frame
	public void Update () {
		// Leaving the area cancels the foul at once.
		if (noToplam !=3) foul = false;
		// Wall sinks to y -7 when clear and rises to y 4.5 on a foul, at 10 units per second.
		if (foul == false) duvar.position = Vector3.MoveTowards (duvar.position, new Vector3(19.56f,-7,0), 10 * Time.deltaTime);
		if (foul == true) {
			duvar.position = Vector3.MoveTowards (duvar.position, new Vector3(19.56f,4.5f,0), 10 * Time.deltaTime);
			if (!buzzer.GetComponent<AudioSource> ().isPlaying) buzzer.GetComponent<AudioSource> ().Play ();
		}
	}
}
