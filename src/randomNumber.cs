using UnityEngine;

/// <summary>
/// Stores a new random value every frame, boxed as object.
/// </summary>
public class randomNumber : MonoBehaviour {

	public object RakipRandom;

	// Use this for initialization
	public void Start () 
	{

	}
	
	// Update is called once per frame
	public void Update () {
		RakipRandom = Random.Range(0.5f, 2.5f);
	}
}
