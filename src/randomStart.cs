/*
 * On start, launches this body upward with a random whole-number sideways speed.
 */
using UnityEngine;

public class randomStart : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		GetComponent<Rigidbody> ().velocity = new Vector3 (Random.Range(-4,4), 5, Random.Range(-4,4));
	}
	
}
