/*
 * Runs a second ball-tracking body that jumps every 2 seconds, scheduled from Awake. It is put
 * back at height 3 after falling below -2, and it steers its centre of mass toward the ball only
 * once its x reaches 9.
 */
using UnityEngine;

public class RakipAIKaleci : MonoBehaviour {

	public Vector3 com;
	public Rigidbody rb;
	public float rot;
	public float frekans;
	public float velox;
	public float Massx;
	public float Massz;
	public float veloz;
	public float dist;
	public Vector3 velo;
	public float distx;
	public float distz;
	public Transform ball;
	public Transform KickSound;

	void Start () 
	{
		rb=GetComponent<Rigidbody>();
		rot=0;
	}

	void Jump(){

		if (rb.position.y<2.8f){	
			if (rb.velocity.x<3){
				if (rb.velocity.x>-3){
					if (rb.velocity.z<3){
						if (rb.velocity.z>-3){
							rb.AddForce(rb.transform.up*4000);}}}}}}

	void FixedUpdate () 
	{ 		
		distx = rb.position.x - ball.position.x;
		distz = rb.position.z - ball.position.z;
		dist = Vector3.Distance (ball.position, rb.position);
		velo = rb.velocity;

		if (	rb.position.y<-2	){Vector3 pos = rb.position;pos.y = 3;rb.position = pos;}

		if (dist >= 5){frekans = 1;}else{frekans = 10;}


		// Below x 9 the offset is fixed at 1 on x and 0.3 toward z 0; from x 9 on it is a tenth of
		// the ball's relative position.
		if (rb.position.x < 9)
			{
				Massx = 1;
			
				if (rb.position.z < 0)
				{Massz = 0.3f;}
				else
				{Massz = -0.3f;}
			}
		else{Massx = distx/-10;
			
			Massz = distz/-10;}
			
		rb.centerOfMass = new Vector3 (Massx, -2.2f, Massz);
		
		Quaternion tmp = rb.rotation;
		tmp.y = rot;
		rb.rotation = tmp;
	}
		void OnCollisionEnter(Collision col) {
			if (col.gameObject.name == "top") {
			
			// Needs this body above 2.7, then kicks with fixed forces of 30 up and 100 along the
			// ball's negative right axis, with no pull toward z 0.
			if (rb.position.y>2.7f){
					Quaternion tmp1 = ball.rotation;
					tmp1.x = 0;
					ball.rotation = tmp1;
					Quaternion tmp2 = ball.rotation;
					tmp2.y = 0;
					ball.rotation = tmp2;
					Quaternion tmp3 = ball.rotation;
					tmp3.z = 0;
					ball.rotation = tmp3;
				ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.up * 30);
				ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right * -100);
				KickSound.GetComponent<AudioSource>().Play();}}
	}

	void Awake () {
		
		InvokeRepeating("Jump",1f, 2);}
}
