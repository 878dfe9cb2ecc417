/*
 * Runs a patrolling robot. A coroutine loop switches ide on and off at random intervals, and while
 * ide is set and no target is seen, Move walks it sideways and turns it away from walls found by
 * short side raycasts. Every Update restarts the jump and shooting coroutines, counts jump frames
 * down, turns the body, and copies state into the Animator. While widzeCel is true, Strzela raises
 * interest and the shooting pose. When the animator's "Strzal" curve reaches 0.5, OddanieStrzalu
 * spawns a flash and bullet at the muzzle on the facing side. Dostalem replaces the robot with
 * debris prefabs.
 */
using UnityEngine;
using System.Collections;

public class robotEnemy : MonoBehaviour {

	public GameObject pKrew;
	public bool zabity;
	
	public Transform player;
	public float speed = 2;
	public int jumpVelocity = 1;
	public bool jump;
	public bool mInJump;
	/// <summary>
	/// Frames left in which Jump forces upward velocity; UpdateJumping counts it down to 0.
	/// </summary>
	public float mJumpFramesLeft;
	public bool test;
	
	public bool mOnGround;
	public float gravityMultiplier = 1;
	public float mCharacterHeight, mCharacterWidth;
	public Vector3 getBottomCenter;
	/// <summary>
	/// Set by NaBoki when something lies just beyond the right or left side of the collider.
	/// </summary>
	public bool lewo, prawo;
	/// <summary>
	/// Walking direction while both sides are clear: 0 means not yet chosen, 1 means right and 2
	/// means left.
	/// </summary>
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
	public float skala, skala2;
	public GameObject FlashR, FlashL; 
	public GameObject BuletR, BuletL;
	public GameObject ludekZrob;
	
	public Transform LufaR, LufaL;
	
	public bool bylWPrawo;
	
	public bool mamNaCel;
	
	private Transform trans;
	
	/// <summary>
	/// RecalcBounds must run before NaBoki and UpdateGroundInfo, which size their rays from the
	/// measured width and height.
	/// </summary>
	public virtual void Start () {
		trans = this.gameObject.transform;
		this.RecalcBounds();
		StartCoroutine(OdliczanieDoOdpoczynku());
	}
	
	/// <summary>
	/// With poczkeaj and poczkeaj2, this forms an endless cycle: rest 1.2 to 5.3 s, walk 5.2 to
	/// 14.3 s, repeat. The walk is skipped if widzeCel is true when the rest ends.
	/// </summary>
	public virtual IEnumerator OdliczanieDoOdpoczynku(){ //function ktora wywoluje prace
		float Rand = Random.Range(1.2f, 5.3f); //wybiera randomowy czas
		yield return new WaitForSeconds(Rand); //czeka
		if(!widzeCel)
		ide = true; //i pozwala chodzic
		StartCoroutine(poczkeaj()); //czeka na loopa
	}
	
	public virtual IEnumerator poczkeaj(){ //function ktora wywoluje loopa
		float Rand = Random.Range(5.2f, 14.3f);//wybiera randomowy czas
		yield return new WaitForSeconds(Rand);//czeka
		ide = false;//nagle przestaje
		poczkeaj2();//wsyluje czekanie do chodzeniania
	}
	
	public virtual void poczkeaj2(){//wysyla do dzialania
		StartCoroutine(OdliczanieDoOdpoczynku());
	}
	
	
	/// <summary>
	/// Jump and Strzela start as new coroutines every frame. The test, zainteresowany, mysli and
	/// boomStrzal flags make the extra copies skip the parts already waiting.
	/// </summary>
	public virtual void Update () {
		StartCoroutine(Jump());
		
		GetBottomCenter();
		
		if(ide == true && !strzela && !oddanieStrzalku && !widzeCel)
		Move();
		
		UpdateJumping();
		
		NaBoki();
		
		Obrancanie();
		
		ObslugaAnimacji();
		
		if(widzeCel == true)
		StartCoroutine(Strzela());
		
		Wystrzel = animator.GetFloat("Strzal");
		
		// boomStrzal allows one shot per 0.3 s while the curve stays high.
		if(Wystrzel>=0.5f){
		Wystrzel = 0;
		StartCoroutine(OddanieStrzalu());
		}
		
		// lookWeight moves 0.16 a second from wherever it is, toward 0.8 while interested and back
		// toward 0 otherwise, so a whole turn takes 5 s each way.
		if(zainteresowany == true){
			// skala and skala2 only accumulate time while the weight rises or falls, and each
			// resets the other. Neither feeds lookWeight.
			if(!(lookWeight >= 0.8f)){
			skala += Time.deltaTime * 0.2f;
			skala2 = 0;
			lookWeight = Mathf.MoveTowards(lookWeight, 0.8f, Time.deltaTime * 0.2f * 0.8f);
			}
		}else{
			if(!(lookWeight <= 0)){
			skala2 += Time.deltaTime * 0.2f;
			skala = 0;
			lookWeight = Mathf.MoveTowards(lookWeight, 0f, Time.deltaTime * 0.2f * 0.8f);
			}
		}
	}
	
	/// <summary>
	/// ideWprawo picks the right or left muzzle. The flash is parented to the muzzle so it follows
	/// it; the bullet is not.
	/// </summary>
	public virtual IEnumerator OddanieStrzalu(){
		
		if(boomStrzal == false){
			 boomStrzal = true;
			 Organizer.fireRobot = true;
			 if(ideWprawo == true){
			 var blask = Instantiate(FlashR, LufaR.position, LufaR.rotation);
			 blask.transform.parent = LufaR;
			 Instantiate(BuletR, LufaR.position, LufaR.rotation);
			 }else{
			 var blask2 = Instantiate(FlashL, LufaL.position, LufaL.rotation); 
			 blask2.transform.parent = LufaL;
			 Instantiate(BuletL, LufaL.position, LufaL.rotation); 
			 }
			 print ("Strzaaaal");
			 yield return new WaitForSeconds(0.3f);
			 boomStrzal = false;
		}
	}
	
	
	/// <summary>
	/// The first visit sets zainteresowany for 2 s, and only then reaches the thinking step in that
	/// copy. After 0.5 s of mysli, it sets animator layer 1 to full weight and holds
	/// oddanieStrzalku for 0.5 s.
	/// </summary>
	public virtual IEnumerator Strzela(){
		
		
		if(widzeCel == true && zainteresowany == false){
			zainteresowany = true;
			yield return new WaitForSeconds(2);
			zainteresowany = false;
		}
		
		if(!mysli){
			mysli = true;
			yield return new WaitForSeconds(0.5f);
			mysli = false;
			if(oddanieStrzalku == false){
			animator.SetLayerWeight(1, 1);
			oddanieStrzalku = true;
			yield return new WaitForSeconds(0.5f);
			oddanieStrzalku = false;
		  }
		}
	}
	
	public virtual void ObslugaAnimacji(){
		animator.SetBool("wPrawo", ideWprawo);
		animator.SetBool("ide", ide);
		animator.SetBool("strzela", oddanieStrzalku);
		animator.SetBool("mysli", mysli);
		animator.SetLookAtWeight(lookWeight);
		// The look-at target is only set when player is assigned; otherwise the weight still
		// changes but the position does not.
		if(player != null)
		animator.SetLookAtPosition(player.position);
	}
	
	/// <summary>
	/// Rays start 0.01 above the bottom center and run along local ±x for 0.6 × the collider width.
	/// A width of 1 gives rays 0.6 long, reaching 0.1 past each side of a centered collider.
	/// </summary>
	public virtual void NaBoki(){
		float dist = mCharacterWidth * 0.6f;
		Vector3 tR = transform.TransformDirection(new Vector3(dist, 0f, 0f));
		Vector3 tL = transform.TransformDirection(new Vector3(-dist, 0f, 0f));
		Vector3 pos = new Vector3(getBottomCenter.x, getBottomCenter.y + 0.01f, getBottomCenter.z);
		Debug.DrawRay(pos, tR, Color.green, dist);
		Debug.DrawRay(pos, tL, Color.blue, dist);
		if(Physics.Raycast(pos, tR, dist))
			prawo = true;
		else prawo = false;
		
		if(Physics.Raycast(pos, tL, dist))
			lewo = true;
		else lewo = false;
	}
	
	/// <summary>
	/// Each frame the body's y angle moves 10 × deltaTime of the way toward 180 (facing left) or 0
	/// (facing right). The 179 and 1 thresholds stop the easing once it is close.
	/// </summary>
	public virtual void Obrancanie(){
		if(PlayerInside.localEulerAngles.y < 179 && ideWprawo == false)
		PlayerInside.localEulerAngles = Vector3.Lerp(PlayerInside.localEulerAngles, new Vector3(PlayerInside.localEulerAngles.x, 180, PlayerInside.localEulerAngles.z), 10 * Time.deltaTime);
		if(PlayerInside.localEulerAngles.y > 1 && ideWprawo == true)
		PlayerInside.localEulerAngles = Vector3.Lerp(PlayerInside.localEulerAngles, new Vector3(PlayerInside.localEulerAngles.x, 0, PlayerInside.localEulerAngles.z), 10 * Time.deltaTime);
	}
	
	/// <summary>
	/// With both sides clear, it picks rand once: the int Random.Range(1, 3) gives 1 or 2. A wall
	/// on one side drives it the other way and resets rand, so a fresh direction is drawn once it
	/// is clear. With walls on both sides, it does not move.
	/// </summary>
	public virtual void Move(){
		
		if(!lewo && !prawo && rand == 0)
		rand = Random.Range(1, 3);

		
		if(!lewo && !prawo && rand == 1){
			ideWprawo = true;
		transform.Translate(speed * Time.deltaTime, 0, 0);
		}
		
		if(!lewo && !prawo && rand == 2){
			ideWprawo = false;
		transform.Translate(-speed * Time.deltaTime, 0, 0);
		}
		
		if(!lewo && prawo == true){
		transform.Translate(-speed * Time.deltaTime, 0, 0);
		ideWprawo = false;
		rand = 0;

	    }
		 

		if(lewo == true && !prawo){
		transform.Translate(speed * Time.deltaTime, 0, 0);
		ideWprawo = true;
		rand = 0;

	    }
		
		
	}
	
	/// <summary>
	/// Every 2 s it sets mJumpFramesLeft to 2. While frames remain, each running copy sets vertical
	/// velocity to jumpVelocity, so the lift lasts about two frames.
	/// </summary>
	public virtual IEnumerator Jump(){
		if(this.test == false){
			this.test = true;
			yield return new WaitForSeconds(2);
			
			jump = true;
			mJumpFramesLeft = 2;
			this.test = false;
		}
		
		if(jump == true && mJumpFramesLeft != 0){
		 var vel = GetComponent<Rigidbody>().velocity;
		 vel.y = jumpVelocity;
		 GetComponent<Rigidbody>().velocity = vel;
		}
		
		
	}
	
	/// <summary>
	/// Casts down from the bottom center for a tenth of the height. A height of 2 gives a 0.2 ray;
	/// a hit sets mOnGround.
	/// </summary>
	public virtual void UpdateGroundInfo(){

		float plusOff = 0.04f;
		float extraHeight = mCharacterHeight / 10;
		print ("extraHeight" + extraHeight);
		float localradis = mCharacterWidth * 0.5f;
		Vector3 pos = getBottomCenter;
		Vector3 direction = Vector3.down;
		RaycastHit info;

		Debug.DrawRay(pos, new Vector3(0, -extraHeight, 0), Color.green, 0.01f);

		if(Physics.Raycast(pos, new Vector3(0, -extraHeight, 0), extraHeight))
		mOnGround = true;
		else
		mOnGround = false;
	}
	
	public virtual void UpdateJumping(){

		if(mJumpFramesLeft != 0)
		mJumpFramesLeft--;
	}
	
	/// <summary>
	/// While jump is false, it adds gravity × gravityMultiplier as acceleration. Otherwise it
	/// zeroes vertical velocity.
	/// </summary>
	public virtual void ApplyGravity(){

		print(mOnGround);
		if(!jump){
		GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
		}else{
		var vel = GetComponent<Rigidbody>().velocity;

		int skok = 0;
		vel.y = skok;
		GetComponent<Rigidbody>().velocity = vel;
	    }
	}
	
	
	
	/// <summary>
	/// Destroy only takes effect at the end of the frame, so the spawns below still run. zabity
	/// stops repeat calls from spawning debris twice.
	/// </summary>
	public virtual void Dostalem(){
		Destroy(this.gameObject);
		if(zabity == false){
			Organizer.roboExplo = true;
		zabity = true;
		Instantiate(this.bomba, this.transform.position, this.transform.rotation);
		Instantiate(ludekZrob, this.transform.position, this.transform.rotation);
		
		Instantiate(pKrew, this.transform.position, this.transform.rotation);
		}
	}
	
	/// <summary>
	/// A trigger named "OR" flips ideWprawo; the else belongs to the inner if.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other){
		
		if(other.gameObject.name == "OR")
		if(ideWprawo == false)
		ideWprawo = true;
		else
		ideWprawo = false;
	}
	
	
	/// <summary>
	/// Collider center minus half its height on world y. A center at y 1 with extents.y 0.5 gives a
	/// bottom at y 0.5.
	/// </summary>
	public virtual void GetBottomCenter(){
		getBottomCenter = this.GetComponent<Collider>().bounds.center + this.GetComponent<Collider>().bounds.extents.y*Vector3.down;
	}
	
	/// <summary>
	/// Uses world-space bounds, measured once from Start, so later size changes are not picked up.
	/// </summary>
	public virtual void RecalcBounds(){

		mCharacterHeight = this.GetComponent<Collider>().bounds.size.y;
		mCharacterWidth = this.GetComponent<Collider>().bounds.size.x;
	}
}
