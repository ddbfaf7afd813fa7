/*
 * Drives a computer-controlled body by shifting its rigidbody's centre of mass, jumps it on a
 * timer and kicks the ball on contact. Start picks the jump interval frekans and the kick strength
 * shoot from the texture on rakipF, then schedules Jump. FixedUpdate sets the centre-of-mass
 * offset each physics step from the distances to the ball, and OnCollisionEnter applies shoot when
 * the ball is hit.
 */
using UnityEngine;

public class RakipAI : MonoBehaviour {
	
	public Vector3 com;
	public Rigidbody rb;
	public float rot;
	public float frekans;
	public float velox;
	public float Massx;
	public float Massz;
	public float veloz;
	public float dist;
	public float dist2;
	public float dist3;
	public Vector3 velo;
	public float distx;
	public float distz;
	public float shoot;
	public Transform ball;
	/// <summary>
	/// rb2 and rb3 are the other two bodies compared with this one by distance to the ball.
	/// </summary>
	public Rigidbody rb2;
	public Rigidbody rb3;
	public Transform KickSound;
	public GameObject PlayerText;

	public GameObject rakipF;
	public Texture argentina;
	public Texture algeria;
	public Texture austria;
	public Texture australia;
	public Texture belgium;
	public Texture brazil;
	public Texture cameroon;
	public Texture chile;
	public Texture colombia;
	public Texture cote;
	public Texture crotia;
	public Texture ecuador;
	public Texture england;
	public Texture france;
	public Texture germany;
	public Texture greece;
	public Texture italy;
	public Texture japan;
	public Texture mexico;
	public Texture netherland;
	public Texture portugal;
	public Texture russia;
	public Texture southkorea;
	public Texture spain;
	public Texture switzerland;
	public Texture turkey;
	public Texture ukraine;
	public Texture uruguay;
	public Texture usa;

	void Start () 
	{
		// FOR NATION
		MeshRenderer mr;

		mr = rakipF.GetComponent<MeshRenderer> ();

		// A lower frekans means more frequent jumps and goes with a higher shoot: spain gives a
		// jump every 1 s and a kick of 100, ecuador every 3.3 s and 44. If no texture matches,
		// both keep their Inspector values.
		if (mr.material.mainTexture == spain) {
			frekans=1;shoot=100;}
		if (mr.material.mainTexture == argentina) {
			frekans=1.1f;	shoot=98;}
		if (mr.material.mainTexture == france) {
			frekans=1.2f;	shoot=96;}
		if (mr.material.mainTexture == germany) {
			frekans=1.3f; 	shoot=94;}
		if (mr.material.mainTexture == brazil) {
			frekans=1.4f;	shoot=92;}
		if (mr.material.mainTexture == italy) {
			frekans=1.5f;	shoot=90;}
		if (mr.material.mainTexture == netherland) {
			frekans=1.6f;	shoot=88;}
		if (mr.material.mainTexture == england) {
			frekans=1.65f;	shoot=86;}
		if (mr.material.mainTexture == belgium) {
			frekans=1.7f;	shoot=84;}
		if (mr.material.mainTexture == portugal) {
			frekans=1.8f;	shoot=82;}
		if (mr.material.mainTexture == uruguay) {
			frekans=1.9f;  	shoot=80;}

		if (mr.material.mainTexture == crotia) {
			frekans=2f;	shoot=78;}
		if (mr.material.mainTexture == cote) {
			frekans=2.1f;	shoot=76;}
		if (mr.material.mainTexture == chile) {
			frekans=2.15f; 	shoot=74;}
		if (mr.material.mainTexture == colombia) {
			frekans=2.2f;	shoot=72;}
		if (mr.material.mainTexture == usa) {
			frekans=2.3f;	shoot=70;}
		if (mr.material.mainTexture == turkey) {
			frekans=2.35f;	shoot=68;}
		if (mr.material.mainTexture == japan) {
			frekans=2.4f;	shoot=66;}
		if (mr.material.mainTexture == cameroon) {
			frekans=2.45f;	shoot=64;}
		if (mr.material.mainTexture == switzerland) {
			frekans=2.5f;   shoot=62;}
		if (mr.material.mainTexture == russia) {
			frekans=2.55f;	shoot=60;}
		if (mr.material.mainTexture == ukraine) {
			frekans=2.6f;	shoot=58;}
		if (mr.material.mainTexture == mexico) {
			frekans=2.7f;	shoot=56;}
		if (mr.material.mainTexture == austria) {
			frekans=2.8f;  	shoot=54;}

		if (mr.material.mainTexture == algeria) {
			frekans=2.9f;	shoot=52;}
		if (mr.material.mainTexture == greece) {
			frekans=3f;	shoot=50;}
		if (mr.material.mainTexture == southkorea) {
			frekans=3.1f; 	shoot=48;}
		if (mr.material.mainTexture == australia) {
			frekans=3.2f;	shoot=46;}
		if (mr.material.mainTexture == ecuador) {
			frekans=3.3f;	shoot=44;}


		rb=GetComponent<Rigidbody>();
		// The interval is read once here, so changing frekans later does not change the jump rate.
		InvokeRepeating("Jump",1f,frekans);
		rot=0;
	}

	void Jump(){
		
		// Jumps only below height 2.8 and with horizontal speed under 3 on both x and z, so a high
		// or fast-moving body cannot jump again.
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
		dist2 = Vector3.Distance (ball.position, rb2.position);
		dist3 = Vector3.Distance (ball.position, rb3.position);
		velo = rb.velocity;
		
		// Chases unless this body is farther from the ball than both rb2 and rb3: the offset is a
		// tenth of the ball's relative position, e.g. x 5 with the ball at x 2 gives Massx -0.3.
		// Otherwise x is 1 and z points toward z 0.
		if (dist <= dist2 || dist <= dist3)
		{
			Massx = distx/-10;
			Massz = distz/-10;
		}
		
		else
		{
			Massx = 1;
			if (rb.position.z < 0)
			{Massz = 1;}
			else
			{Massz = -1;}
		}
		
		rb.centerOfMass = new Vector3 (Massx, -2.2f, Massz);
		Quaternion tmp = rb.rotation;
		// Writes the raw quaternion y component, not an angle.
		tmp.y = rot;
		rb.rotation = tmp;
	}
	
	void OnCollisionEnter(Collision col) {
		if (col.gameObject.name == "top") {
			// Kicks only when this body is above 2.25. The ball's rotation x, y and z are cleared
			// first so the forces use the reset axes; the forward term then points back toward z
			// 0, e.g. ball z 3 gives -12.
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
				ball.GetComponent<Rigidbody>().AddForce(ball.GetComponent<Rigidbody>().transform.right * -shoot);
				ball.GetComponent<Rigidbody>().AddForce (ball.GetComponent<Rigidbody>().transform.forward * -ball.position.z*4);
				KickSound.GetComponent<AudioSource>().Play();}}
	}

}
