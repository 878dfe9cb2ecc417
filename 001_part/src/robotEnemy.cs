/*
 * Drives an enemy that wanders, looks at the player and shoots. Start measures the collider and
 * starts an endless rest and walk cycle. Each frame, Update probes sideways to choose a direction,
 * turns the model, feeds the animator and restarts the Jump and Strzela coroutines. Flags such as
 * test, mysli, oddanieStrzalku and boomStrzal stop those per-frame coroutines from stacking up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class robotEnemy : MonoBehaviour
{
	public GameObject pKrew;
	public bool zabity;
	public Transform player;
	public float speed = 2f;
	public int jumpVelocity = 1;
	
	public bool jump;
	public bool mInJump;
	public float mJumpFramesLeft;
	public bool test;
	public bool mOnGround;
	public float gravityMultiplier = 1f;
	
	public float mCharacterHeight;
	public float mCharacterWidth;
	
	public Vector3 getBottomCenter;
	
	public bool lewo;
	public bool prawo;
	
	public int rand;
	
	public GameObject bomba;
	public bool widoczny;
	
	public float rand2;
	public bool ideWprawo;
	public Transform PlayerInside;
	
	public bool ide;
	public Animator animator;
	public bool widzeCel;
	
	public bool a;
	
	
	public bool strzela;
	public bool oddanieStrzalku;
	public float Wystrzel;
	public bool boomStrzal;
	
	public float lookWeight;

	
	public bool zainteresowany;
	public bool mysli;
	public float skala;

	public float skala2;
	
	public GameObject FlashR;
	public GameObject FlashL;
	public GameObject BuletR;
	public GameObject BuletL;
	
	public GameObject ludekZrob;
	

	public Transform LufaR;
	public Transform LufaL;
	
	public bool bylWPrawo;
	public bool mamNaCel;

	private Transform trans;

	// Use this for initialization
	public virtual void Start ()
	{
		trans = gameObject.transform;
		RecalcBounds ();


	// The cycle waits 1.2–5.3 s, walks unless a target is seen, stops after 5.2–14.3 s, and
	// restarts through poczkeaj2.
	StartCoroutine (OdliczanieDoOdpoczynku());
	

	}




	public virtual IEnumerator OdliczanieDoOdpoczynku ()
	{
		float time = Random.Range (1.2f, 5.3f);
		yield return new WaitForSeconds (time);
		if (!widzeCel) {
			ide = true;
		}
		StartCoroutine (poczkeaj ());
	}
	
	public virtual IEnumerator poczkeaj ()
	{
		float time2 = Random.Range (5.2f, 14.3f);
		yield return new WaitForSeconds (time2);
		ide = false;
		poczkeaj2 ();
	}
	
	public virtual void poczkeaj2 ()
	{
		StartCoroutine (OdliczanieDoOdpoczynku ());
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		StartCoroutine (Jump ());
		GetBottomCenter ();
		// Walking pauses while aiming, shooting or seeing a target, but the direction and turning
		// logic below still runs.
		if (ide && !strzela && !oddanieStrzalku && !widzeCel) {
			Move ();
		}
		UpdateJumping ();
		NaBoki ();
		Obrancanie ();
		
		ObslugaAnimacji ();
		if (widzeCel) {
			StartCoroutine (Strzela ());
		}
		// While the animator float Strzal is at least 0.5, OddanieStrzalu starts every frame, and
		// its boomStrzal guard limits this to one shot per 0.3 s.
		Wystrzel = animator.GetFloat ("Strzal");
		if (Wystrzel >= 0.5f) {
			Wystrzel = 0f;
			StartCoroutine (OddanieStrzalu ());
		}
		
		
		if (zainteresowany == true) {
			// lookWeight moves 0.16 a second from wherever it is, so it takes 5 s to reach 0.8.
			// Fading out takes the same 5 s.
			if (lookWeight < 0.8f) {
				// skala and skala2 add 0.2 per second of fade-in and fade-out time, and each is
				// zeroed while the other phase runs.
				skala += Time.deltaTime * 0.2f;
				skala2 = 0f;
				lookWeight = Mathf.MoveTowards (lookWeight, 0.8f, Time.deltaTime * 0.2f * 0.8f);
			}
		} else {
			if (lookWeight > 0f) {
				skala2 += Time.deltaTime * 0.2f;
				skala = 0f;
				lookWeight = Mathf.MoveTowards (lookWeight, 0f, Time.deltaTime * 0.2f * 0.8f);
			}
		}
	}
	
	public virtual IEnumerator OddanieStrzalu ()
	{
		if (boomStrzal == false) {
			boomStrzal = true;
			Organizer.fireRobot = true;
			if (ideWprawo) {
				// The flash is parented to the muzzle so it follows it, while the bullet is left
				// unparented.
				GameObject blysk = Instantiate (FlashR, LufaR.position, LufaR.rotation) as GameObject;
				blysk.transform.parent = LufaR;
				Instantiate (BuletR, LufaR.position, LufaR.rotation);
			} else {
				GameObject blysk = Instantiate (FlashL, LufaL.position, LufaL.rotation) as GameObject;
				blysk.transform.parent = LufaL;
				Instantiate (BuletL, LufaL.position, LufaL.rotation);
			}
			print ("Strzaaaal");
			yield return new WaitForSeconds (0.3f);
			boomStrzal = false;
		}
		
	}
	
	public virtual IEnumerator Strzela ()
	{
		// On first sight this holds zainteresowany for 2 s, which drives the lookWeight fade.
		// Copies started meanwhile skip ahead, so the enemy alternates 0.5 s of thinking with 0.5
		// s of shooting pose, with animator layer 1 at full weight.
		if (widzeCel == true && zainteresowany == false) {
			zainteresowany = true;
			yield return new WaitForSeconds (2f);
			zainteresowany = false;
		}
		if (mysli == false) {
			mysli = true;
			yield return new WaitForSeconds (0.5f);
			mysli = false;
			if (!oddanieStrzalku) {
				animator.SetLayerWeight (1, 1f);
				oddanieStrzalku = true;
				yield return new WaitForSeconds (0.5f);
				oddanieStrzalku = false;
			}
			
		}
	}
	
	public virtual void ObslugaAnimacji ()
	{
		animator.SetBool ("wPrawo", ideWprawo);
		animator.SetBool ("ide", ide);
		animator.SetBool ("strzela", oddanieStrzalku);
		animator.SetBool ("mysli", mysli);
		animator.SetLookAtWeight (lookWeight);
		if (player != null) {
			animator.SetLookAtPosition (player.position);
		}
	}
	
	public virtual void NaBoki ()
	{
		// Each ray runs 0.6 × width along local ±x from just above the bottom centre, so with
		// width 1 it reaches 0.1 past each side.
		float castLength = mCharacterWidth * 0.6f;
		Vector3 a2 = transform.TransformDirection (new Vector3 (castLength, 0f, 0f));
		Vector3 a3 = transform.TransformDirection (new Vector3 (-castLength, 0f, 0f));
		Vector3 cosku = new Vector3 (getBottomCenter.x, getBottomCenter.y + 0.01f, getBottomCenter.z);
		Debug.DrawRay (cosku, a2, Color.green, castLength);
		Debug.DrawRay (cosku, a3, Color.blue, castLength);
		
		if (Physics.Raycast (cosku, a2, castLength)) {
			prawo = true;
		} else {
			prawo = false;
		}
		if (Physics.Raycast (cosku, a3, castLength)) {
			lewo = true;
		} else {
			lewo = false;
		}
	}
	
	public virtual void Obrancanie ()
	{
		// Eases the model's local yaw toward 180 when facing left and 0 when facing right, closing
		// 10×deltaTime of the gap each frame.
		Vector3 valPlayer = PlayerInside.localEulerAngles;
		if (valPlayer.y < 179f && ideWprawo == false) {
			PlayerInside.localEulerAngles = Vector3.Lerp (PlayerInside.localEulerAngles, new Vector3 (PlayerInside.localEulerAngles.x, 180f, PlayerInside.localEulerAngles.z), 10 * Time.deltaTime);
		}
		Vector3 valPlayer2 = PlayerInside.localEulerAngles;
		if (valPlayer2.y > 1f && ideWprawo == true) {
			PlayerInside.localEulerAngles = Vector3.Lerp (PlayerInside.localEulerAngles, new Vector3 (PlayerInside.localEulerAngles.x, 0f, PlayerInside.localEulerAngles.z), 10 * Time.deltaTime);
		}
	}
	
	
	public virtual void Move ()
	{
		// Random.Range(1, 3) gives 1 (right) or 2 (left), and the choice holds until a ray hits. A
		// wall on one side makes the enemy walk away and clears rand for a new draw, and walls on
		// both sides stop it.
		if (lewo == false && prawo == false && rand == 0) {
			rand = Random.Range (1, 3);
		}
		if (lewo == false && prawo == false && rand == 1) {
			ideWprawo = true;
			base.transform.Translate (speed * Time.deltaTime, 0f, 0f);
		}
		if (lewo == false && prawo == false && rand == 2) {
			ideWprawo = false;
			base.transform.Translate (-speed * Time.deltaTime, 0f, 0f);
		}
		if (lewo == false && prawo == true) {
			base.transform.Translate (-speed * Time.deltaTime, 0f, 0f);
			ideWprawo = false;
			rand = 0;
		}
		if (lewo == true && prawo == false) {
			base.transform.Translate (speed * Time.deltaTime, 0f, 0f);
			ideWprawo = true;
			rand = 0;
		}
	}
	
	public virtual IEnumerator Jump ()
	{
		// Every 2 s this arms a jump, and copies started meanwhile fall through to the velocity
		// step.
		if (test == false) {
			test = true;
			yield return new WaitForSeconds (2f);
			jump = true;
			mJumpFramesLeft = 2f;
			test = false;
		}
		
		// Upward velocity is forced only while mJumpFramesLeft is nonzero, and UpdateJumping
		// counts it down by one per frame from 2.
		if (jump && mJumpFramesLeft != 0f) {
			Vector3 velocity = GetComponent<Rigidbody> ().velocity;
			velocity.y = jumpVelocity;
			GetComponent<Rigidbody> ().velocity = velocity;
		}
	}
	
	
	public virtual void UpdateGroundInfo ()
	{
		// The probe is a tenth of the collider height, so with height 2 the ray is 0.2 long.
		float extraHeight = mCharacterHeight / 10;
		print ("extraHeight" + extraHeight);
		Vector3 bottomCenter = getBottomCenter;
		
		Debug.DrawRay (bottomCenter, new Vector3 (0, -extraHeight, 0), Color.green, 0.01f);
		if (Physics.Raycast (bottomCenter, new Vector3 (0, -extraHeight, 0), extraHeight)) {

			mOnGround = true;
		} else {
			mOnGround = false;
		}
	}
	
	public virtual void UpdateJumping ()
	{
		if (mJumpFramesLeft != 0f) {
			mJumpFramesLeft -= 1f;
		}
	}
	
	public virtual void ApplyGravity ()
	{
		print (mOnGround);
		if (!jump) {
			GetComponent<Rigidbody> ().AddForce (Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
			
		} else {
			GetComponent<Rigidbody> ().RigVelY (0f);
		}
	}
	
	public virtual void Dostalem ()
	{

		// Destroy takes effect at the end of the frame, so the spawns below still run, and zabity
		// allows only one set of them.
		Destroy (gameObject);
		if (!zabity) {
			Organizer.roboExplo = true;
			zabity = true;
			Instantiate (this.bomba, transform.position, transform.rotation);
			Instantiate (ludekZrob, transform.position, transform.rotation);
			Instantiate (pKrew, transform.position, transform.rotation);
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.name == "OR") {
			if (ideWprawo == false) {
				ideWprawo = true;
			} else {
				ideWprawo = false;
			}
		}

	}
	
	public virtual void GetBottomCenter ()
	{
		// With world-space bounds, a centre at y 3 with extents y 1 puts the bottom at y 2.
		getBottomCenter = GetComponent<Collider> ().bounds.center + GetComponent<Collider> ().bounds.extents.y * Vector3.down;
	}

	
	public virtual void RecalcBounds ()
	{
		mCharacterHeight = GetComponent<Collider> ().bounds.size.y;
		mCharacterWidth = GetComponent<Collider> ().bounds.size.x;
	}
}
