using UnityEngine;

/// <summary>
/// Hides this object at the start of the scene.
/// </summary>
public class setActive : MonoBehaviour {

	// Use this for initialization
	public void Start () {
		gameObject.SetActive (false);
	}
	
}
