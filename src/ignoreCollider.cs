/*
 * On start, stops physics collisions between the Foot collider and the Player collider.
 */
using UnityEngine;

public class ignoreCollider : MonoBehaviour {
	public Transform Foot;
	public Transform Player;

	// Use this for initialization
	public void Start () {
		Physics.IgnoreCollision( Foot.GetComponent<Collider>(), Player.GetComponent<Collider>() );

}
	


}
