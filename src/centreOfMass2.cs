/*
 * Moves a player-controlled body by steering its rigidbody's centre of mass from the Horizontal2
 * and Vertical2 input axes, but only while it is not the farthest of three bodies from the ball;
 * PlayerText is shown during that time. FixedUpdate recomputes the offset each physics step, jump
 * is public for outside callers, and OnCollisionEnter kicks the ball on contact.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class centreOfMass2 : MonoBehaviour {

	public Vector3 com;
	public Rigidbody rb;
	public Transform ball;
	public Transform KickSound;
	public Rigidbody rb2;
	public Rigidbody rb3;
	public float dist;
	public float dist2;
	public float dist3;
	public GameObject PlayerText;
	public float distx;
	public float distz;
	public float velox;
	public float Massx;
	public float Massz;
	public float veloz;
	public Vector3 velo;
	public CrossPlatformInputManager joystick;

	void Start () 
	{Application.targetFrameRate = 30;
	}

	void FixedUpdate () 
	{
		distx = rb.position.x - ball.position.x;
		distz = rb.position.z - ball.position.z;
		velo = rb.velocity;

		// Falling below -2 puts the body back at height 3, keeping its x and z.
		if (	rb.position.y<-2	){Vector3 pos = rb.position;pos.y = 3;rb.position = pos;}

		dist = Vector3.Distance (ball.position, rb.position);
		dist2 = Vector3.Distance (ball.position, rb2.position);
		dist3 = Vector3.Distance (ball.position, rb3.position);
		
		// The axes are doubled, so a full tilt of 1 gives an offset of 2; in the other branch x is
		// fixed at 1 and z is 0.6 toward z 0.
		if (dist <= dist2 || dist <= dist3)
		{
			PlayerText.SetActive(true);
			Massx = CrossPlatformInputManager.GetAxis("Horizontal2")*2;
			Massz = CrossPlatformInputManager.GetAxis("Vertical2")*2;
		}
		
		else
		{
			Massx = 1;	
			PlayerText.SetActive(false);
			if (rb.position.z < 0)
			{Massz = 0.6f;}
			else
			{Massz = -0.6f;}
		}	
		
		rb.centerOfMass = new Vector3 (Massx, -2.2f, Massz);
		Quaternion tmp = rb.rotation;
		tmp.y = 0;
		rb.rotation = tmp;
	}

	public void jump () {
		if (rb.position.y<2.8f){
			if (rb.velocity.x<3){
				if (rb.velocity.x>-3){
					if (rb.velocity.z<3){
						if (rb.velocity.z>-3){
							rb.AddForce(rb.transform.up*4000);}}}}}}

	void OnCollisionEnter(Collision col) {
		if (col.gameObject.name == "top") {
			if (rb.position.y>2.25f){
				Quaternion tmp1 = ball.rotation;
				tmp1.x = 0;
				ball.rotation = tmp1;
				Quaternion tmp2 = ball.rotation;
				tmp2.y = 0;
				ball.rotation = tmp2;
				Quaternion tmp3 = ball.rotation;
				tmp3.z = 0;
				ball.rotation = tmp3;
				ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up * 10);
				// Kicks along the ball's negative right axis with force 50, plus 10 up and a pull
				// toward z 0.
				ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right * -50);
				ball.GetComponent<Rigidbody>().AddForce (ball.GetComponent<Rigidbody>().transform.forward * -ball.position.z*4);
				KickSound.GetComponent<AudioSource>().Play();}}
	}
}
