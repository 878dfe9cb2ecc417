/*
 * Controls a jet-powered character that runs sideways on its own, turns at walls and at fixed x
 * limits, and hovers upward while a touch is held, firing pooled projectiles and burning fuel.
 * Start takes over from the current player: it destroys that object, sends EasyTouch events and
 * the camera target here, and shows a fuel slider. Touch handlers set `dotyk` through
 * DotykTrue/DotykFalse, and that flag switches the ground check and gravity between running and
 * hovering. When fuel runs low, or the character enters a trigger tagged "Wo", SpamujYou spawns
 * the normal player again and destroys this object.
 */
using UnityEngine;
using System.Collections;

public class JetPuck : MonoBehaviour {
	public bool wlaczony;
	public Transform trans;
	public float speed = 2f;																																																			//prędkość żółwia
	public bool prawo;
	public bool lewo;
	private float mCharacterHeight;    // The height of the character's capsule collider.
	private float mCharacterWidth;    // The width of the character's capsule collider.
	private bool stopa2Kol;
	private bool stopa1Kol;
	public bool mOnGround;																																																				//Check is/if player is on ground or not
	private Vector3 getBottomCenter;  // To detect ground, get the center of character's rigidbody object, but not center of rigidbody - actual ground touching part is the bottom center of the rigidbody
	public LayerMask maska;  // Layers you want the player to land and walk on
	public float gravityMultiplier = 1f;
	public bool dotyk;
	public bool zasieg;
	public GameObject PocsikPref;
	/// <summary>
	/// These two arrays are a parallel pool of five projectiles indexed by PociskId. Strzelaj fills
	/// the pool first and then only reuses it.
	/// </summary>
	public GameObject[] PociskiObj = new GameObject[5];
	public PociskJuetPuck[] PociskiSkr = new PociskJuetPuck[5];
	public int PociskId;
	public float Czesttli = 0.1f;
	private bool laduje;
	private int strzelajNr;
	public bool naladowany;
	public bool blokada;
	public Transform KontPlayTr;
	public GameObject KontPlayer;
	public Transform Lufa;
	public static JetPuck instance;
	public float distanceS;
	public float spwolninie = .99f;
	public float sila = 10f;
	public ParticleSystem Dym;
	public GameObject ogien;
	public AudioClip audioGas;
	public Vector2 pozPalca;
	public Vector2 Oldpalec;
	public GameObject para;
	public GameObject PrelObj;
	public Transform Panel;
	public GameObject PrelObjWczyt;
	public UISlider PrelPasek;
	/// <summary>
	/// Fuel runs from 0 to 1 and is shown on PrelPasek. It is not restored between touches, so
	/// every hover drains the same amount.
	/// </summary>
	public float Fuel = .5f;
	public AudioClip ChlipAudio;
	void Start () {
		instance = GetComponent<JetPuck>();
		trans = transform; 
		// The old player object is destroyed before input and the camera are redirected, so no
		// other character receives touches.
		Destroy (Org.instance.PlayerWgrze);
		EasyTouch.SetOtherReceiverObject (gameObject);
		Org.instance.KamSkr.targetTrans = trans;
		iTween.MoveTo (Org.instance.kam00, iTween.Hash("y",2, "islocal",true,"time",5,"easetype", "easeInOutQuad"));
		StartCoroutine (Petla());
		// RecalcBounds must run before the first FixedUpdate, because NaBoki and UpdateGroundInfo
		// size their rays from the width and height it stores.
		RecalcBounds ();
		prawo = true;
		ObrocWprawo ();
		Dym.GetComponent<ParticleSystem>().enableEmission = false;
		ogien.SetActive(false);
		audioGas = (AudioClip) Resources.Load("gass",typeof(AudioClip));
		para = (GameObject) Resources.Load("JetPuck/Para",typeof(GameObject));
		GetComponent<AudioSource>().clip=audioGas;
		GetComponent<AudioSource>().loop=true;
		PrelObj = (GameObject) Resources.Load("JetPuck/ProgressJet",typeof(GameObject));
		Panel = GameObject.Find("PanelSrodekG").transform;
		PrelObjWczyt = (GameObject) Instantiate (PrelObj,Panel.position,Panel.rotation);
		Org.instance.prelJetPuck = PrelObjWczyt;
		Org.instance.JetPuckObj = gameObject;


		PrelObjWczyt.transform.parent = Panel;
		PrelObjWczyt.transform.localScale = new Vector3 (1,1,1);
		PrelObjWczyt.transform.localPosition = new Vector3 (-78,0,0);
		iTween.MoveTo (PrelObjWczyt, iTween.Hash("y",-84,"islocal",true,"time",1,"easetype", "easeInOutQuad"));	

		PrelPasek = (UISlider)PrelObjWczyt.GetComponent (typeof(UISlider));

		Org.SoundPokol (ChlipAudio);
		// Without the extra, the character starts half full. With it, the tank starts full and
		// Org.instance.JetBulUzyty is marked.
		if (!(Org.instance.ExtraJetPuck)) {
			Fuel  = .5f;
		} else {
			Fuel  = 1f;
			Org.instance.JetBulUzyty = true;
		}


	}
	
	// Update is called once per frame
	void Update () { 
		// UpdateGroundInfo reads getBottomCenter, which is only refreshed in FixedUpdate, so it
		// uses the position from the latest physics step.
		Move();
		UpdateGroundInfo(); 
		var xPos = trans.position.x;
		// Each edge has two steps. Crossing 1.7 while moving +x turns the character back. Passing
		// 2.0 while already turned snaps it to 1.6. For example, x = 2.05 with `prawo` set becomes
		// 1.6. The left edge works the same way with -1.9, -2.2 and -1.8.
		if (xPos > 1.7f) {
			if (lewo) {
				ObrocWprawo ();
			} else if (xPos > 2f) {			
				var newPos = trans.position;
				newPos.x = 1.6f;
				trans.position = newPos; 
				ObrocWprawo (); 
			}
		}

		if (xPos < -1.9f ) {
			if (prawo) {
				ObrocWlewo ();
			} else if (xPos < -2.2f) {
				var newPos = trans.position; 
				newPos.x = -1.8f;
				trans.position = newPos; 
				ObrocWlewo ();
			}
		}
	}

	/// <summary>
	/// Publishes the position to Org.PozYou every frame until SpamujYou clears `wlaczony`.
	/// </summary>
	IEnumerator Petla() { 
		wlaczony = true;
		while (wlaczony == true) { 
			Org.PozYou = trans.position;
			yield return null;
		}
	}
	void FixedUpdate() {
		NaBoki();
		GetBottomCenter();		 
		ApplyGravity();
	}
	/// <summary>
	/// `prawo` drives the body toward negative x and `lewo` toward positive x. Only the x velocity
	/// is overwritten, and vertical motion is left to ApplyGravity.
	/// </summary>
	public void Move() {
		if (!lewo && prawo == true) {
			var velocity = GetComponent<Rigidbody> ().velocity;
			velocity.x = -speed;
			GetComponent <Rigidbody>().velocity = velocity;		
		}
		if (lewo == true && !prawo) {
			var velocity = GetComponent<Rigidbody> ().velocity;
			velocity.x = speed;
			GetComponent <Rigidbody>().velocity = velocity;
		}
	}

	/// <summary>
	/// Sets a yaw of 180 on the model container and selects the -x direction that Move applies.
	/// ObrocWlewo does the same with a yaw of 0 and +x.
	/// </summary>
	public void ObrocWprawo() {
		prawo = true;
		lewo = false;
		int wartX = 180;
		
		var kier = KontPlayTr.localRotation;
		var temp = kier.eulerAngles;
		temp.y = wartX;
		kier.eulerAngles = temp;		
		KontPlayTr.localRotation = kier;
	}
	public void ObrocWlewo() {
		lewo = true;
		prawo = false;
		
		int wartX = 0;
		
		var kier = KontPlayTr.localRotation;
		var temp = kier.eulerAngles;
		temp.y = wartX;
		kier.eulerAngles = temp;
		KontPlayTr.localRotation = kier;
		
	} 
	/// <summary>
	/// Casts world-axis rays of 0.6 × width on both sides. With the fallback width of 0.24 that is
	/// 0.144. A hit on the right turns the character toward -x, and a hit on the left turns it
	/// toward +x. The debug rays are only drawn for display.
	/// </summary>
	public void NaBoki() {
		var temp2 = mCharacterWidth * 0.6f;
		Vector3 fwd = trans.TransformDirection (new Vector3 (temp2, 0, 0));
		Vector3 back = trans.TransformDirection (new Vector3 (-temp2, 0, 0));
		Debug.DrawRay (trans.position, fwd, Color.green, temp2);
		Debug.DrawRay (trans.position, back, Color.blue, temp2);
		
		RaycastHit hit = new RaycastHit ();
		// Colliders on layers 14, 10, 11, 21, 16 and 30 never cause a turn.
		if (Physics.Raycast (trans.position, Vector3.right, out hit, temp2)  && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.layer != 10 && hit.collider.gameObject.layer != 11 && hit.collider.gameObject.layer != 21	&& hit.collider.gameObject.layer != 16  && hit.collider.gameObject.layer != 30	) {
			ObrocWprawo();
		}
		if (Physics.Raycast (trans.position, Vector3.left , out hit, temp2)  && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.layer != 10 && hit.collider.gameObject.layer != 11 && hit.collider.gameObject.layer != 21	&& hit.collider.gameObject.layer != 16	&& hit.collider.gameObject.layer != 30 ) {
			ObrocWlewo();
		}
	}
	public void UpdateGroundInfo() {
		if (!dotyk) {
			var groundOffset = 0.04f; // Extend the raycast to this length to check if the player is on ground currently
			// Each foot ray starts 0.2 × height above the bottom center and reaches 0.1 down. With
			// a height of 0.24 it starts 0.048 up and reaches 0.052 below getBottomCenter, which
			// itself sits 0.13 under the pivot.
			var lengthFix = mCharacterHeight * 0.2f;
			var groundOffsetWidthMult = mCharacterWidth * 0.1f;
			Vector3 checkGroundAtPosRight = getBottomCenter + Vector3.right * groundOffsetWidthMult + Vector3.up * lengthFix;
			Vector3 checkGroundAtPosLeft = getBottomCenter + Vector3.left * groundOffsetWidthMult + Vector3.up * lengthFix;
			Vector3 checkGroundDownDir = Vector3.down;
			RaycastHit hit = new RaycastHit();


			Debug.DrawRay(checkGroundAtPosRight, new Vector3(0, -0.1f, 0), Color.green, 0.01f);
			Debug.DrawRay(checkGroundAtPosLeft, new Vector3(0, -0.1f, 0), Color.blue, lengthFix);

			if (Physics.Raycast (checkGroundAtPosRight, checkGroundDownDir, 0.1f, maska) == true)
				stopa1Kol = true;
			else
				stopa1Kol = false;
			
			if (Physics.Raycast (checkGroundAtPosLeft, checkGroundDownDir, 0.1f, maska) == true)
				stopa2Kol = true;
			else
				stopa2Kol = false;
			
			
			// One foot hitting `maska` is enough to count as grounded. The run animation is
			// cross-faded again on every grounded frame.
			if (stopa1Kol == true || stopa2Kol == true) {
				mOnGround = true;
				KontPlayer.GetComponent<Animation>().CrossFade("JetRun",0.1f);
			}
			
			else
				mOnGround = false;
		}

		else{
			
			Vector3 checkGroundAtPosCenter = getBottomCenter;
			RaycastHit tempHit = new RaycastHit();
			Debug.DrawRay(checkGroundAtPosCenter, new Vector3(0, -1, 0), Color.green, 0.01f);
			
			// While hovering, only the center ray is cast, 1.4 down. `zasieg` records whether
			// ground lies within that range, and ApplyGravity uses it.
			if	(Physics.Raycast (checkGroundAtPosCenter, Vector3.down, out tempHit,1.4f, maska) == true){
				distanceS = tempHit.distance;
				zasieg=true;
			}
			else
				zasieg = false;}
		
		
	}
	public void GetBottomCenter() {
		getBottomCenter = new Vector3(trans.position.x, trans.position.y-0.13f, trans.position.z);
	}
	public void RecalcBounds() {
		if (GetComponent<Collider>().bounds.size.x > 0) {
			mCharacterHeight = GetComponent<Collider>().bounds.size.y;
			mCharacterWidth = GetComponent<Collider>().bounds.size.x;
		}
		else {
			mCharacterHeight = 0.24f;
			mCharacterWidth = 0.24f;
		}
	}
	/// <summary>
	/// When the character is airborne and no touch is held, extra gravity scaled by
	/// gravityMultiplier pulls it down. When it is grounded and not kinematic, its vertical speed
	/// is zeroed so it does not bounce.
	/// </summary>
	public void ApplyGravity() {
		if (!mOnGround && !dotyk) {
			GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
		} else {
			if (mOnGround == true && !GetComponent<Rigidbody>().isKinematic) {				
				var velocity = GetComponent<Rigidbody>().velocity;
				velocity.y = 0; 
				GetComponent<Rigidbody>().velocity = velocity;
			}
		}

		if (dotyk == true) { 
			// Holding a touch keeps the character near Org.instance.podlogaY + 1.2. Below that
			// level, vertical speed is damped by `spwolninie` and `sila` pushes upward. Above it,
			// speed is damped by 0.95 and 20% gravity applies.
			if (Org.instance.podlogaY + 1.2f > trans.position.y) {
				mOnGround = false;
					var velocity = GetComponent<Rigidbody>().velocity.y*spwolninie;
					var velocity2 = GetComponent<Rigidbody>().velocity;
					velocity2.y = velocity;
					GetComponent<Rigidbody>().velocity = velocity2;
	GetComponent<Rigidbody>().AddForce(new Vector3(0, sila, 0), ForceMode.Acceleration);
			} else if (dotyk == true) {
					if (Org.instance.podlogaY + 1.2f < trans.position.y) {
						var velocity = GetComponent<Rigidbody>().velocity.y * 0.95f;
						var velocity2 = GetComponent<Rigidbody>().velocity;
						velocity2.y = velocity;
						GetComponent<Rigidbody>().velocity = velocity2;
						GetComponent<Rigidbody>().AddForce(Physics.gravity * (gravityMultiplier*0.2f), ForceMode.Acceleration);
					}else if (dotyk == true && zasieg==false) {
					GetComponent<Rigidbody>().AddForce(Physics.gravity * (gravityMultiplier*0.5f), ForceMode.Acceleration);
			}
				
			}

		}
}

	IEnumerator Strzelaj() {
		// Each call takes a new generation number. Any older loop then fails the `nr ==
		// strzelajNr` test and exits, so only one firing loop runs at a time.
		int nr = ++strzelajNr;
		KontPlayer.GetComponent<Animation>().CrossFade("wGore",0.1f);
		KontPlayer.GetComponent<Animation>().CrossFadeQueued("Leci",0.3f); 
		while (dotyk == true && nr == strzelajNr) { 
			// The first five ticks instantiate projectiles into slots 0–4, and reaching 5 sets
			// `naladowany`. After that, each tick moves to the next slot, from 5 or 4 back to 0,
			// and re-fires it from Lufa.
			if (PociskId < PociskiObj.Length && !naladowany ) {
				PociskiObj[PociskId] = (GameObject) Instantiate(PocsikPref,Lufa.position,Lufa.rotation);
				PociskiSkr[PociskId] = (PociskJuetPuck)PociskiObj[PociskId].GetComponent(typeof(PociskJuetPuck));

				PociskId++;
				if (PociskId == 5)
					naladowany = true;
			} else {
				if (naladowany == true) {
					if (PociskId < 4) {
						PociskId++;
					} else {
						PociskId = 0;
					}
					PociskiObj[PociskId].SetActive (true);
					PociskiObj[PociskId].transform.position = Lufa.position;
					PociskiObj[PociskId].transform.rotation = Lufa.rotation;
					PociskiSkr[PociskId].Odliczaj ();
				}
				
			}
			// Each tick costs 0.005 fuel, which is 0.05 per second at Czesttli = 0.1. Starting
			// from 0.5, about 70 ticks (7 s) bring it to the 0.15 cutoff. Starting from 1, it
			// takes about 170 ticks.
			Fuel = Fuel -0.005f;
			if (Fuel > 0.15f) {PrelPasek.sliderValue = Fuel;}
			else { 

				SpamujYou();
			}
			yield return new WaitForSeconds (Czesttli);
		}
		}
	/// <summary>
	/// Every swipe counts as holding thrust. The facing only changes when vertical speed is within
	/// ±0.1, so turns can't be made in mid-air.
	/// </summary>
	void On_Swipe(Gesture gesture) {
		DotykTrue ();
		if (GetComponent<Rigidbody>().velocity.y >= 0.1f) {

		}		else {
			if (GetComponent<Rigidbody>().velocity.y <= -0.1f) {
				
			}		else {
				// A left swipe selects the -x direction and a right swipe selects +x, the same
				// mapping that Move uses.
				if (gesture.swipe == EasyTouch.SwipeType.Left) {
					StartCoroutine(Opoznienie());
					ObrocWprawo();
				} else {
					if (gesture.swipe == EasyTouch.SwipeType.Right) {
						StartCoroutine(Opoznienie());
							ObrocWlewo();
					}

				}
			}
		}
		pozPalca = gesture.position;
		// Oldpalec is updated at most once per 0.4 s, because Opoznienie keeps `blokada` set for
		// that long.
		if (!blokada) {
			Oldpalec = gesture.position;

			StartCoroutine(Opoznienie());
		}
		
	}
	
	
	
	void On_TouchUp(Gesture gesture) {
		DotykFalse ();		
	}
	
	
	void On_SwipeEnd(Gesture gesture) { 
	}
	/// <summary>
	/// Effects are stopped only if the flame is showing. Clearing `dotyk` also ends the firing loop
	/// at its next tick.
	/// </summary>
	public void DotykFalse() {
		dotyk = false;
		if (ogien.activeSelf == true) {
			Dym.GetComponent<ParticleSystem>().enableEmission = false;
			ogien.SetActive(false);  
			GetComponent<AudioSource>().Stop();
		}
	}	
	/// <summary>
	/// Only the first touch after a release starts a firing loop and the effects. Further swipes
	/// while the flame is shown just keep `dotyk` set.
	/// </summary>
	public void DotykTrue() {
		dotyk = true;
		if (ogien.activeSelf == false) {
			StartCoroutine(Strzelaj());
			Dym.GetComponent<ParticleSystem>().enableEmission = true;
			ogien.SetActive(true); 
			GetComponent<AudioSource>().Play();
		}
	}

	IEnumerator Opoznienie() {
		blokada = true;
		yield return new WaitForSeconds (.4f);
		blokada = false; 

		if (Oldpalec.y == pozPalca.y) {

		}
	}
	/// <summary>
	/// Reverses Start. It stops Petla, spawns the steam effect at z -0.5, and creates the player at
	/// the current x/y with z 0. It then registers that player with Org, the touch handler and the
	/// camera, returns EasyTouch to TouchObj, and destroys the slider and this object.
	/// </summary>
	public void SpamujYou() {
		wlaczony = false;
		Instantiate (para,new Vector3 (trans.position.x,trans.position.y,-0.5f),trans.rotation);
		var GraczPref = Instantiate (Org.instance.Player,new Vector3 (transform.position.x,transform.position.y,0f),transform.rotation);
		Org.instance.PlayerWgrze = GraczPref;
		Org.instance.PlayerInG = GraczPref.transform;
		Org.instance.touch.Player = (You)GraczPref.GetComponent(typeof(You));
		Org.instance.KamSkr.targetTrans = GraczPref.transform;
		GraczPref.SendMessage ("Odradzanie2");
		Org.instance.TouchObj.SetActive (true);

		EasyTouch.SetOtherReceiverObject (Org.instance.TouchObj);
		Destroy (PrelObjWczyt);
		Destroy (this.gameObject);
		Resources.UnloadAsset(Org.instance.ObslMenuS.MaterialJetPuckInt.mainTexture);
	}
	public void OnTriggerEnter(Collider other) {
		// The `wlaczony` test blocks a second SpamujYou if another "Wo" trigger fires before the
		// destroy takes effect.
		if (other.gameObject.tag == "Wo" && wlaczony == true) {
			SpamujYou();
		}
	}
}
