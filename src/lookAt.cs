using UnityEngine;

/// <summary>
/// Turns this object to face the target every frame.
/// </summary>
public class lookAt : MonoBehaviour {

	public	Transform target;

	// Use this for initialization
	public void Start () 
	{

	}
	
	// Update is called once per frame
	public void Update () {
		transform.LookAt (target);
	}
}
