/*
 * Drives a physics-based side-scrolling player character in Unity. Each FixedUpdate runs a fixed
 * pipeline: sample speed, locate the collider bottom and walk; when canWallJump is set it also
 * raycasts for walls and ground, counts down jump frames, then adds gravity and friction with a
 * speed cap. After that it handles the fire, carry and spray input, the jump, the facing rotation
 * and the gun visibility. Update pushes state into the Animator, starts the footstep, jump-voice
 * and drinking coroutines, and publishes the position to Organizer.XYPlayer. Public bools serve as
 * one-step flags or locks shared between methods (mJumpPressed, dzwiekBlokada, mowie, blokada),
 * and trigger and collision callbacks react to other objects by tag and layer.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerMoj : MonoBehaviour
{
	/// <summary>
	/// Horizontal input read in FixedUpdate; its sign picks the facing and movement side, and its
	/// magnitude becomes run for the animator and 1 - |direction| for mStoppingForce.
	/// </summary>
	public float direction;
	public bool fire;
	public bool jump;
	public float gravityMultiplier= 3.5f; 
	/// <summary>
	/// Number of physics steps during which a held jump keeps the vertical velocity at
	/// jumpVelocity.
	/// </summary>
	public int jumpTimeFrames = 15;
	public float wallJumpVelocity = 15f;
	public float jumpVelocity = 12f;
	public bool canDoubleJump= false;

	/// <summary>
	/// Ground friction factor that Lerp blends in by mStoppingForce; at full stopping force,
	/// ground-aligned velocity is multiplied by .9 each step.
	/// </summary>
	public float moveFriction= .9f;
	/// <summary>
	/// Applied to the whole velocity every step, on the ground or in the air.
	/// </summary>
	public float airFriction= .98f;

	public float accelerationWalking= 35f;
	public float accelerationSprinting= 60f;

	public float maxSpeedWalking= 15f;
	public float maxSpeedSprinting= 20f;

	/// <summary>
	/// When there is no input and |velocity.x| is below this, horizontal velocity is zeroed
	/// outright.
	/// </summary>
	public float speedToStopAt= 5f;
	
	
	//move
	Transform trans;	
	
	public Vector3 StartPosition;

	public float mCharacterHeight;
	public float mCharacterWidth;
	
	public bool canWallJump= true;

	//ground
	public Vector3 getBottomCenter;
	public bool mOnGround= false;
	public bool mSprinting= false;
	
	public Vector3 mGroundDirection=Vector3.right;
	/// <summary>
	/// Slopes steeper than this, in degrees, are not treated as ground by HitGround.
	/// </summary>
	float maxGroundWalkingAngle= 50f;
	
	
	//wall
	public bool mOnWall = false;
	/// <summary>
	/// Countdown Walk decreases by fixedDeltaTime while input points away from the wall; at zero
	/// ReleasedWall is raised.
	/// </summary>
	public float mWallStickynessLeft;
	public bool mWallIsOnRightSide;
	public bool mGoingRight=true;
	public float wallStickyness= .5f;
	
	//jump
	
	public bool mInJump = false;
	public bool mJumpPressed = false;
	/// <summary>
	/// Remaining steps of jump thrust; Jump sets it to jumpTimeFrames and UpdateJumping decrements
	/// it or clears it when the button is let go.
	/// </summary>
	public int  mJumpFramesLeft = 0;
	public bool mSecondJumpLeft=true;
	
	
	//move
	public float mStoppingForce = 0f;
	/// <summary>
	/// Results of the side raycasts in UpdateWallInfo; Walk refuses movement toward a touching
	/// side, and Audio stops the footstep loop while either is set.
	/// </summary>
	public bool lewa,prawa;
	public LayerMask layerMask;

	public Widok WidokS;

	public GameObject Widok;


	public bool MamGun=true;
	public GameObject Gun;
	public Transform lufa;
	public Transform lufa2;
	public Transform Panel;
	public GameObject Pocisk1;
	public GameObject Pocisk2;

	public bool LandedOnGround= false;
	public bool LandedOnWall= false;
	public bool ReleasedWall= false;
	public bool StartedWallJump= false;
	public bool StartedJump= false;
	public bool GoLeft= false;
	public bool GoRight= false;

	public Transform PlayerInside;
	public GameObject PSzyba;
	/// <summary>
	/// spped holds this step's rigidbody speed and sppedNew the previous step's, both written by
	/// TimeSlow.
	/// </summary>
	public float spped;
	public float sppedNew;
	public bool spedBoll;
	
	public float interCzas=0;
	public float interCzas2=0;
	public float time =10;

	public GameObject zgniatacz;
	float i=0f;    
    float rate;
    float staraLiczba=0;


    public float iloscPartikliZSikawki = 20;
	public ParticleSystem sikawka;
	public ParticleEmitter sikawka2;

	/// <summary>
	/// Particle start speed of sikawka, ramped between 0 and 6 by FireObsluga.
	/// </summary>
	public float silaSikawki;
	public float skala = 0;
	public float skalaOld;

	/// <summary>
	/// True while not spraying; its flip marks the first step of each ramp so skalaOld and skala
	/// restart from the current strength.
	/// </summary>
	public bool blokada;

	public bool nosze;
	/// <summary>
	/// Armed when fire is pressed while carrying; the next release of fire then drops the load.
	/// </summary>
	public bool unlockPoPusczeniu;
	public bool unlockPoPusczeniu2;


	public GameObject nosidlo;
	public nosidlo Snosidlo;
	/// <summary>
	/// Held true from a charge start until one second after the drop, blocking both a new charge
	/// and spraying.
	/// </summary>
	public bool poczekajka;
	public bool widzeObiekt;
	public GameObject chwytak;
	public Vector3 pozycjaKropki;
	public bool dotykany;
	public bool ladujeSile;
	public float moc;
	public GameObject strzalka;

	public Animator animator;

	public float wprawo;
	public float run;
	public bool podnosze;
	public bool leje;


	public AudioClip AudioWalk1;
	public AudioClip AudioWalk2;
	public AudioClip AudioWalk3;
	public bool dzwiekBlokada;

	public AudioClip kunfu1;
	public AudioClip kunfu2;
	public AudioClip kunfu3;
	public AudioClip kunfu4;
	public int kungFuId=0;


	public AudioClip Jump1;
	public AudioClip Jump2;
	public AudioClip Jump3;
	public AudioClip Jump4;
	public AudioClip Jump5;
	public AudioClip Jump6;
	public AudioClip Jump7;
	public AudioClip Jump8;
	public AudioClip Jump9;


	public bool pije;
	private bool zacPicie;
	public GameObject butelka;
	public float poziomWody = 100;


	public bool mowie;
	public GameObject prtiklePoMonecie;
	// Use this for initialization

	public virtual void Start () {
		// Needs a scene object named camHolder carrying SmoothFollow, plus Organizer.SpawnPosition
		// assigned; RecalcBounds must run here because the ground and wall ray lengths derive from
		// the collider size.
		KamHolderSkrypt = (SmoothFollow)GameObject.Find("camHolder").GetComponent(typeof(SmoothFollow));
		trans= gameObject.transform;
		trans.position= Organizer.SpawnPosition.position;
		RecalcBounds();

		animator.SetLayerWeight(1, 1f);
		animator.SetLayerWeight(2, 0.6f);
		KamHolderSkrypt.targetTrans= gameObject.transform;
	}

	public virtual void Reset(){

	}


    public bool zabity;
    public SmoothFollow KamHolderSkrypt;
    public GameObject krew;
    public GameObject EmptyObj;
	// Update is called once per frame
	public virtual void Update () {
		// These coroutines are started every frame but return at once unless their condition
		// holds; the dzwiekBlokada, mowie and zacPicie locks keep overlapping runs from replaying
		// the same effect.
		ObslugaAnimacji();
		StartCoroutine(Audio());
		StartCoroutine(PijeSobie());



		Organizer.XYPlayer= trans.position;
    }

	public virtual IEnumerator PijeSobie()
	{
		// zacPicie stops a second start during the one-second drink; afterwards the bottle hides,
		// poziomWody refills to 100 and pije clears. Animator layer 3 is set to full weight here
		// and is not lowered in this method.
		if(pije && !zacPicie)
		{
			animator.SetLayerWeight(3, 1f);
            zacPicie = true;
			butelka.SetActive(true);
			yield return new WaitForSeconds(1);
			butelka.SetActive(false);
			poziomWody=100;
            pije = false;
            zacPicie= false;
        }
	}

	public virtual IEnumerator Dostalem()
	{
		// zabity makes the death sequence run only once per instance.
		if(!zabity)
		{
			zabity = true;
			// When carrying, the carried object is told to let go, and the destroy waits briefly
			// so that message is handled first.
			if(nosze)
			{
				moc = 0.1f;
				nosidlo.SendMessage("Puszczam");
				yield return new WaitForSeconds(0.01f);
				Destroy(gameObject);
            }
			Instantiate(krew, transform.position, transform.rotation);
			var emptyObj = Instantiate(EmptyObj, transform.position, transform.rotation) as GameObject;
			// The camera switches to an empty object left at the death spot, so SmoothFollow keeps
			// a target after this object is destroyed.
			KamHolderSkrypt.targetTrans = emptyObj.transform;
			if(!nosze)
			{
				Destroy(gameObject);
			}
			Organizer.zabityLudek = true;
        }
    }

	public virtual void TimeSlow()
	{
		// Shifts the speed history by one step: speeds 2 then 3 leave spped = 3 and sppedNew = 2,
		// so the Szyba checks see the speed from before the contact step.
		spedBoll= true;
		sppedNew= spped;
		spped= GetComponent<Rigidbody>().velocity.magnitude;
		spedBoll= false;
	}

	public virtual IEnumerator Audio()
	{
		// Footstep: while the animator's Stopki curve exceeds 0.2 on the ground, a random clip 1
		// to 3 (the int upper bound is exclusive) plays at a pitch of 0.87 to 0.98, then the lock
		// holds for one second.
		if(animator.GetFloat("Stopki")>0.2f &&  !dzwiekBlokada && mOnGround &&!mowie)
		{
			dzwiekBlokada=true;

			float pitch = Random.Range(0.87f, 0.98f);
			GetComponent<AudioSource>().pitch=pitch;
			GetComponent<AudioSource>().volume=1;

			int rand = Random.Range(1,4);
			print(rand +"randooom");
            if (rand == 1)
			{
				GetComponent<AudioSource>().clip = AudioWalk1;
				GetComponent<AudioSource>().Play();
            }
			else if (rand == 2)
			{
				GetComponent<AudioSource>().clip = AudioWalk2;
				GetComponent<AudioSource>().Play();
            }
			else if (rand == 3)
			{
				GetComponent<AudioSource>().clip = AudioWalk3;
				GetComponent<AudioSource>().Play();
            }
            yield return new WaitForSeconds(1);
            dzwiekBlokada = false;
        }
		// Running fast enough turns the current clip into a loop, which is started only once
		// because loop is checked first.
		if(run > 0.5f && mOnGround && !GetComponent<AudioSource>().loop && animator.GetFloat("Stopki")>0.2f &&  !mowie  )
			{
				GetComponent<AudioSource>().loop = true;
				GetComponent<AudioSource>().Play();	
            }
		// Leaving the ground, slowing down or touching a wall ends the loop; playback is stopped
		// only when no voice clip is using the source.
		if(!mOnGround || run < 0.5f || lewa ||prawa)
		{
            GetComponent<AudioSource>().loop=false;
            if (!mowie) GetComponent<AudioSource>().Stop();
        }

        // StartedJump is consumed here; mowie blocks other sounds for 0.2 seconds, then the clip
        // reverts to AudioWalk1 so the next footstep loop uses it.
        if(StartedJump)
        {
            StartedJump= false;
			if (!mowie)
			{
				mowie = true;
				int rand = Random.Range(1, 2);
				if (rand == 1)
				{
					GetComponent<AudioSource>().loop = false;
					GetComponent<AudioSource>().pitch = 1f;
					GetComponent<AudioSource>().clip = Jump1;
					GetComponent<AudioSource>().Play();
				}
				else if (rand == 2)
				{
					GetComponent<AudioSource>().loop = false;
					GetComponent<AudioSource>().pitch = 1f;
					GetComponent<AudioSource>().clip = Jump2;
					GetComponent<AudioSource>().Play();
				}
				else if (rand == 3)
				{
					GetComponent<AudioSource>().loop = false;
					GetComponent<AudioSource>().pitch = 1f;
					GetComponent<AudioSource>().clip = Jump3;
					GetComponent<AudioSource>().Play();
				}
				else if (rand == 4)
				{
					GetComponent<AudioSource>().loop = false;
					GetComponent<AudioSource>().pitch = 1f;
					GetComponent<AudioSource>().clip = Jump4;
					GetComponent<AudioSource>().Play();
				}
				else if (rand == 5)
				{
					GetComponent<AudioSource>().loop = false;
					GetComponent<AudioSource>().pitch = 1f;
					GetComponent<AudioSource>().clip = Jump5;
					GetComponent<AudioSource>().Play();
                }
                else if (rand == 6)
                {
                    GetComponent<AudioSource>().loop = false;
                    GetComponent<AudioSource>().pitch = 1f;
                    GetComponent<AudioSource>().clip = Jump6;
                    GetComponent<AudioSource>().Play();
                }
                else if (rand == 7)
                {
                    GetComponent<AudioSource>().loop = false;
                    GetComponent<AudioSource>().pitch = 1f;
                    GetComponent<AudioSource>().clip = Jump7;
                    GetComponent<AudioSource>().Play();
                }
                else if (rand == 8)
                {
                    GetComponent<AudioSource>().loop = false;
                    GetComponent<AudioSource>().pitch = 1f;
                    GetComponent<AudioSource>().clip = Jump8;
                    GetComponent<AudioSource>().Play();
                }
                else if (rand == 9)
                {
                    GetComponent<AudioSource>().loop = false;
                    GetComponent<AudioSource>().pitch = 1f;
                    GetComponent<AudioSource>().clip = Jump9;
                    GetComponent<AudioSource>().Play();
                }


                yield return new WaitForSeconds(0.2f);
				mowie = false;
				GetComponent<AudioSource>().clip = AudioWalk1;
				
            }
            
           
        }
    }
	
	public virtual void FixedUpdate ()
	{
		// Order matters: TimeSlow samples speed before anything changes it, and GetBottomCenter
		// must precede the raycasts that start from getBottomCenter. UpdateJumping runs before
		// Jump, so the mJumpPressed set by Jump survives until the next step and ends the jump
		// only if Jump was not called in between.
		TimeSlow();
		GetBottomCenter();
		Walk(direction);
		Zgniatacz();
		
		if(canWallJump)
		{
			UpdateWallInfo();
			UpdateGroundInfo();
			
			UpdateJumping();
			
			ApplyGravity();
			ApplyMovementFriction();
		}
		
		StartCoroutine(FireObsluga());

		if(jump)
			Jump();

		Obrancanie();

		ObslugaBroni();

		// The x key spawns Pocisk1 at lufa, oriented by lufa2.
		if(Input.GetKeyDown("x"))
		{
			Instantiate(Pocisk1, lufa.position, lufa2.rotation);
		}
	}

	public virtual void ObslugaAnimacji()
	{
		
		animator.SetBool("MonRight" , mGoingRight);
		// Facing is passed as -1 or 1 so the animator can blend on OnRight.
		if(!mGoingRight)
			wprawo=-1;
		else
			wprawo=1;
		animator.SetFloat("OnRight", wprawo);
		run= Mathf.Abs(direction);
		animator.SetFloat("run" , run);

		animator.SetBool("StartedJump", mJumpPressed);


		// podnosze ends up true only when unlockPoPusczeniu2 and nosze both hold; the second check
		// overrides the first in every other case.
		if(unlockPoPusczeniu2)
			podnosze= true;
		if(!unlockPoPusczeniu2 || unlockPoPusczeniu2 && !nosze)
			podnosze= false;
		animator.SetBool("podnosze" , podnosze);

		animator.SetBool("onGraund", mOnGround);
		animator.SetBool("niesie" , nosze );
		animator.SetBool("Leje" , leje);
		animator.SetBool("Pije" , pije);

	}

	public virtual IEnumerator FireObsluga()
	{
		// The strzalka indicator is shown exactly while carrying.
		if(nosze && !strzalka.activeSelf)
			strzalka.SetActive(true);
		if(!nosze && strzalka.activeSelf)
			strzalka.SetActive(false);

		// Pressing fire while an object is seen arms a grab; releasing fire then sends
		// WysylajInfoOobiekcie to chwytak and clears widzeObiekt.
		if(fire && widzeObiekt && !unlockPoPusczeniu2)
		{
			 unlockPoPusczeniu2= true;
		}

		if(!fire && widzeObiekt && unlockPoPusczeniu2)
		{
			unlockPoPusczeniu2=false;
			chwytak.SendMessage("WysylajInfoOobiekcie");
			widzeObiekt=false;
			
		}

		// Releasing fire after a charge drops the load at once, but poczekajka keeps new charges
		// and spraying blocked for one more second.
		if( !fire && nosze && unlockPoPusczeniu)
		{
			nosze=false;
			ladujeSile=false;
			yield return new WaitForSeconds(1);
			poczekajka=false;

			unlockPoPusczeniu=false;
		}

		// Pressing fire while carrying starts a charge and arms the drop.
		if(fire && nosze && !unlockPoPusczeniu && !poczekajka)
		{
			poczekajka= true;
			unlockPoPusczeniu=true;
			ladujeSile=true;
        }

		if(fire && !nosze && !poczekajka  && !widzeObiekt)
		{
			// On the first spraying step the ramp restarts from the current strength.
			if(blokada)
			{
			blokada=false;
			skala = 0;
			skalaOld = silaSikawki;
			}
			// fire is cleared here, so spraying continues only while input sets it again each
			// step.
			fire=false;
			// skala grows by 1.8 per second and Lerp clamps at 1, so strength reaches 6 after
			// about 0.56 seconds of spraying.
			skala= skala + 1.8f * Time.deltaTime;
			silaSikawki = Mathf.Lerp(skalaOld, 6, skala);
			Fire();
		}
		else
		{
			// Not spraying: strength ramps down to 0 at the same rate, and emission stops once it
			// reaches 0.
			leje= false;
			if(!blokada)
			{
				blokada=true;
				skalaOld = silaSikawki;
				skala = 0;
			}

			if(silaSikawki>0)
			{
			skala= skala + 1.8f * Time.deltaTime;
			silaSikawki = Mathf.Lerp(skalaOld, 0, skala);
			sikawka.startSpeed = silaSikawki;
			}
            
            if(silaSikawki<=0)
			{
                sikawka.emissionRate = 0;
            }
        }
	}

	public virtual void ObslugaBroni()
	{
		// Widok and Gun are switched together to match MamGun; only Widok's active state is
		// checked.
		if(MamGun && !Widok.activeSelf)
		{
			Widok.SetActive(true);
			Gun.SetActive(true);
		}

		if(!MamGun && Widok.activeSelf)
			{
			Widok.SetActive(false);
			Gun.SetActive(false);
			}
	}

	public virtual void Zgniatacz()
	{
		// zgniatacz is active only while airborne and falling faster than 0.05 units per second.
		if(!mOnGround && GetComponent<Rigidbody>().velocity.y< -0.05f)
			zgniatacz.SetActive(true);
		else
			zgniatacz.SetActive(false);
	}

	public virtual void Fire()
	{
		leje=true;
		sikawka.emissionRate=iloscPartikliZSikawki;
		sikawka.startSpeed = silaSikawki;
   }

	public virtual void Obrancanie()
	{
		// PlayerInside is turned around local z toward 180 when facing left and toward 0 when
		// facing right, moving a 10*deltaTime fraction of the gap each call; the 179 and 1
		// thresholds stop it near the target.
		Vector3 rot = PlayerInside.localEulerAngles;
		if(rot.z< 179 && !mGoingRight )
		{
			PlayerInside.localEulerAngles = Vector3.Lerp(PlayerInside.localEulerAngles, new Vector3(PlayerInside.localEulerAngles.x, PlayerInside.localEulerAngles.y, 180), 10*Time.deltaTime);
		}

		Vector3 rot2 = PlayerInside.localEulerAngles;
		if(rot2.z>1 && mGoingRight)
		{
			PlayerInside.localEulerAngles = Vector3.Lerp(PlayerInside.localEulerAngles, new Vector3(PlayerInside.localEulerAngles.x, PlayerInside.localEulerAngles.y, 0), 10*Time.deltaTime);
		}
	}

	public virtual void Jump(){
		
		//When jump button is pressed
		mJumpPressed = true;
		
		//do we want to start a new jump?
		if( mJumpFramesLeft == 0 && !mInJump ) {

			// Airborne double jump uses up mSecondJumpLeft; only a jump from the ground gives it
			// back.
			if (!mOnGround && mSecondJumpLeft && canDoubleJump){
				mSecondJumpLeft = false;
				mJumpFramesLeft = jumpTimeFrames;
				mInJump = true;
				StartedJump= true;

			}
				
			if( mOnGround){
				
				mSecondJumpLeft=true;
				
				mJumpFramesLeft = jumpTimeFrames;
				mInJump = true;

				// A jump from the ground while on a wall also pushes the body horizontally away
				// from the wall side.
				if(mOnWall){
					if(mWallIsOnRightSide){
						GetComponent<Rigidbody>().velocity +=wallJumpVelocity * Vector3.left;
					}else{
						GetComponent<Rigidbody>().velocity +=wallJumpVelocity * Vector3.right;
					}
					StartedWallJump= true;
				}
				else
					{
					StartedJump= true;
				}
				
			}
		}
		
		//while holding jump, we apply a continuous velocity
		if(mJumpFramesLeft!=0){
			// While frames remain, every call overwrites the vertical velocity, so a held button
			// sustains the rise for up to jumpTimeFrames steps.
			var velocity = GetComponent<Rigidbody>().velocity;
			velocity.y = jumpVelocity;
			GetComponent<Rigidbody>().velocity = velocity;
		}
	}

	public virtual void UpdateWallInfo(){
		
		RaycastHit hit = new RaycastHit();
		var wallMargin = 0.0005f;
		// Rays reach 0.6 of the width from the center, so a width of 1 gives 0.6, just past the
		// collider side; they start at half height.
		var distanceToWallside = mCharacterWidth * 0.5f + mCharacterWidth/10;
		var origin = getBottomCenter + Vector3.up * mCharacterHeight * 0.5f;
		// The ray directions are in local x, so they turn with the transform.
		var direction = transform.TransformDirection(new Vector3(distanceToWallside, 0, 0));
		var direction2 = transform.TransformDirection(new Vector3(-distanceToWallside, 0, 0));
		Debug.DrawRay(origin, direction, Color.green, distanceToWallside);
		Debug.DrawRay(origin, direction2, Color.blue, distanceToWallside);
		if(Physics.Raycast(origin, direction, distanceToWallside, layerMask.value)){
		
			prawa = true;
		}else{
			prawa= false;
		}
		if(Physics.Raycast(origin, direction2, distanceToWallside, layerMask.value)){
		
			lewa = true;
		}else{
			lewa= false;
		}
	}

	public virtual void GetBottomCenter(){
		// Uses the collider's world bounds, so the point is the lowest center of the axis-aligned
		// box.
		getBottomCenter= GetComponent<Collider>().bounds.center + GetComponent<Collider>().bounds.extents.y * Vector3.down;
	}

	public virtual void UpdateGroundInfo(){
		
		
		RaycastHit hit = new RaycastHit();
		var groundMargin = 0.04f;
		// Rays start 0.85 height above the bottom; a hit counts when it lies at most groundMargin
		// below the bottom. For a height of 2: start 1.7 up, threshold 1.74.
		var distanceToGround = mCharacterHeight * 0.85f;//because the center isnt at the bottom
		var distanceToCorners = mCharacterWidth * 0.2f;
		// Two rays at ±0.2 width from the center; the right one is tried first and the left only
		// if the right fails.
		var origin = getBottomCenter + Vector3.right * distanceToCorners + Vector3.up * distanceToGround;
		var origin2 = getBottomCenter + Vector3.left * distanceToCorners + Vector3.up * distanceToGround;
		var direction = Vector3.down;
		
		// Only the first collider along the ray is considered; if it has an excluded tag or layer
		// 2, that ray counts as missing ground.
		if( Physics.Raycast(origin, direction, out hit) && hit.distance < distanceToGround + groundMargin && hit.collider.gameObject.tag != "Player" && hit.collider.gameObject.tag != "Ogien" && hit.collider.gameObject.tag != "Bomba" && hit.collider.gameObject.tag != "Money" && hit.collider.gameObject.layer != 2)
		{
			HitGround( origin,  hit);
		}else if( Physics.Raycast(origin2, direction, out hit) && hit.distance < distanceToGround + groundMargin && hit.collider.gameObject.tag != "Player" && hit.collider.gameObject.tag != "Ogien" && hit.collider.gameObject.tag != "Bomba" && hit.collider.gameObject.tag != "Money" && hit.collider.gameObject.layer != 2)
		{
			HitGround( origin2,  hit);
		}else{
			
			//not on the ground
			mOnGround = false;
			mGroundDirection = Vector3.right;
		}
	}

	public virtual void HitGround(Vector3 origin , RaycastHit hit){
		//this is a vector perpendicular to the normal of whatever is being collided with
		mGroundDirection = new Vector3(hit.normal.y, -hit.normal.x, 0);
		
		//Dont treat it as ground if its too steep
		var angle = Vector3.Angle(mGroundDirection, new Vector3(mGroundDirection.x , 0,0));
		
		if(angle <= maxGroundWalkingAngle){		
			if(!mOnGround){
				// LandedOnGround is raised only on the transition from air to ground.
				LandedOnGround = true;
			}
			Debug.DrawLine(hit.point + Vector3.up, hit.point, Color.green);
			Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.magenta);
			
			mOnGround = true;
			mOnWall = false;
			
		}else{
			Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.grey);
			// On a steep hit mGroundDirection keeps the steep direction, which the friction code
			// does not use while airborne.
			mOnGround = false;
		}
	}

	public virtual void UpdateJumping(){
		//Reset Jump
		if( !mJumpPressed && mInJump ){
			// Letting go of jump ends the thrust early, which gives variable jump height.
			mJumpFramesLeft = 0;
			mInJump = false;
			
		}
		mJumpPressed = false; //need to reset jump pressed always
		
		//we are currently in a jump
		if(mJumpFramesLeft!=0){
			mJumpFramesLeft--;
		}
	}

	public virtual void ApplyGravity(){
		if(!mOnGround){
			// Adds gravityMultiplier times Physics.gravity as an acceleration while airborne only.
			GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
		}
	}

	public virtual void ApplyMovementFriction(){
		var velocity = GetComponent<Rigidbody>().velocity;
		
		//Adds resistance to walking backwards or sideways if were on the ground
		if(mOnGround && mStoppingForce > 0){
			// Only the part of the velocity along the ground is damped. For example, with no input
			// a ground speed of 10 becomes 9, then 8.82 after air friction.
			var groundComponentOfVelocity = Vector3.Dot(velocity, mGroundDirection) * mGroundDirection;
			var groundVelocityAfterFriction = groundComponentOfVelocity * Mathf.Lerp(1f, moveFriction, mStoppingForce);
			velocity-=(groundComponentOfVelocity-groundVelocityAfterFriction);
		}
		velocity *= airFriction;// this is the friction of the air
		
		//apply the max speed
		var absVelX = Mathf.Abs(velocity.x);
		var maxSpeed = maxSpeedWalking;
		
		if(mSprinting)
		{
			maxSpeed = maxSpeedSprinting;
		}
		
		//set the new capped velocity
		if(absVelX > maxSpeed){
			// Scales x down to the cap: 25 with a walking cap of 15 becomes 15.
			velocity.x = velocity.x * (maxSpeed / absVelX);
		}
		
		// Uses |x| from before the cap; zeroing happens only with no input at all.
		if(absVelX < speedToStopAt && mStoppingForce == 1){
			velocity.x = 0;
		}
		GetComponent<Rigidbody>().velocity = velocity;
		mStoppingForce = 1f;
	}

	public virtual void Walk(float direction){
		
		//So if the player is sticking to a wall, 
		if(mOnWall && mWallStickynessLeft > 0){
			
			//If you are in the air and moving away from the wall, start slowing down the stick timer
			if(mWallIsOnRightSide && direction< 0 || !mWallIsOnRightSide &&direction>0 ){
				mWallStickynessLeft -= Time.fixedDeltaTime;
			}
			if(mWallStickynessLeft <= 0){
				ReleasedWall= true;
			}
			
		}else{
			
			//the accelartion you should use depends what gear your in?
			var accel = accelerationWalking;
			if(mSprinting){
				accel = accelerationSprinting;
			}
			
			// Input toward a side the wall rays report as blocked is cancelled before moving.
			if(prawa && direction > 0)
			{
				direction=0;
			}
			if(lewa && direction< 0)
			{
				direction=0;
			}
			// Moves the transform directly in local space at maxSpeedWalking per second scaled by
			// input, rather than through velocity.
			trans.Translate(direction * maxSpeedWalking * Time.deltaTime, 0, 0);
			mStoppingForce = 1 - Mathf.Abs(direction);
			// Facing changes raise one-shot GoLeft and GoRight flags.
			if(direction < 0 && mGoingRight){
				mGoingRight = false;
				GoLeft= true;
				}
			
			if(direction> 0 && !mGoingRight){
				mGoingRight = true;
				GoRight= true;
				}
		}
	}

	public virtual void RecalcBounds()
	{
		// World-space bounds size, so rotation or scale of the collider changes these values.
		mCharacterHeight = GetComponent<Collider>().bounds.size.y;
		mCharacterWidth = GetComponent<Collider>().bounds.size.x;
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// TNK contact swaps this object's layer from 13 to 9; OnTriggerExit swaps it back.
		if(other.gameObject.tag == "TNK" && gameObject.layer == 13)
		{
			gameObject.layer = 9;
		}
		else if(other.gameObject.tag == "Szyba")
		{
			// Hitting Szyba faster than 0.3 (previous-step speed) sends it Dostalem; with a
			// one-in-three chance a kunfu clip picked by kungFuId plays and mowie holds for one
			// second.
			if(sppedNew > 0.3f)
			{
				
                other.gameObject.SendMessage("Dostalem");
				int rand = Random.Range(0,3);
				if(rand ==2 && !mowie)
				{
                    kungFuId++;
                    if (kungFuId == 0)
					{
						mowie = true;
                        GetComponent<AudioSource>().clip = kunfu1;
						GetComponent<AudioSource>().loop = false;
                        GetComponent<AudioSource>().Play();
					}
                    if (kungFuId == 1)
					{
						mowie = true;
                        GetComponent<AudioSource>().clip = kunfu2;
                        GetComponent<AudioSource>().loop = false;
                        GetComponent<AudioSource>().Play();
				}
                    if (kungFuId == 2)
					{
						mowie = true;
                        GetComponent<AudioSource>().clip = kunfu3;
                        GetComponent<AudioSource>().loop = false;
                        GetComponent<AudioSource>().Play();
					}

					yield return new WaitForSeconds(1f);
				if (kungFuId > 3) kungFuId = 0;
				mowie =false;
                }
			
			}
			else
			{
				// A slow contact makes the Szyba solid; OnCollisionExit turns it back into a
				// trigger when the speed is still low.
				other.gameObject.GetComponent<Collider>().isTrigger=false;
			}
		}
		else if(other.gameObject.layer== 14)
		{
			// Destroy takes effect at the end of the frame, so the transform is still readable for
			// the particle spawn.
			Destroy(other.gameObject);
			Instantiate(prtiklePoMonecie, other.gameObject.transform.position, other.gameObject.transform.rotation);
			Organizer.zebranyMoneta = true;
			

		}
        else if (other.gameObject.layer == 15 && !nosze)
        {
            Destroy(other.gameObject);
			// Layer 15 items are taken only when not carrying, and they start the drink in
			// PijeSobie.
			pije = true;
			
			}
    }

	public virtual void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "TNK" && gameObject.layer == 9)
		{
			gameObject.layer = 13;
		}
	}

	public virtual void OnCollisionEnter(Collision other)
	{
	     if(other.gameObject.tag == "Szyba")
		{
		}
		else if(other.gameObject.layer == 14)
		{
			Destroy(other.gameObject);
			Instantiate(prtiklePoMonecie, other.gameObject.transform.position, other.gameObject.transform.rotation);
			Organizer.zebranyMoneta = true;
		}
	}

	public virtual void OnCollisionExit(Collision other)
	{
		if(other.gameObject.tag == "Szyba")
		{
			if(sppedNew <0.3f)
			{
				print("szyba");
						other.gameObject.GetComponent<Collider>().isTrigger=true;
			}
			
		}
	}
}
