/*
 * Drives a player character. Each physics step, FixedUpdate reads the direction, fire and jump
 * fields, moves the transform, raycasts for walls and ground, runs a jump counted in steps, and
 * adds extra gravity, friction and a speed clamp to the Rigidbody. Each frame, Update pushes state
 * into the Animator and starts the coroutines for footsteps, jump voice and drinking. Fire input
 * either picks up and throws objects (through the chwytak and nosidlo objects, by SendMessage) or
 * ramps a particle spray up and down. Trigger and collision callbacks handle glass, coins, drinks
 * and a layer swap, using the speed that TimeSlow records. Many bool fields act as one-shot flags
 * or locks shared between these coroutines and steps, so the order of calls in FixedUpdate
 * matters.
 */
using System.Collections;

#pragma warning disable 219

#pragma warning disable 114

[System.Serializable]
public class PlayerMoj : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Horizontal input read by Walk each physics step. Its sign sets facing, and its magnitude
	/// sets both the translation and mStoppingForce, which is 1 - |direction|.
	/// </summary>
	public float direction;

	/// <summary>
	/// The spray branch of FireObsluga sets this back to false, so the input must set it again on
	/// every step for spraying to continue.
	/// </summary>
	public bool fire;

	/// <summary>
	/// While true, FixedUpdate calls Jump. UpdateJumping clears mJumpPressed every step, so letting
	/// go of jump ends the current jump on the next step.
	/// </summary>
	public bool jump;

	/// <summary>
	/// While airborne, ApplyGravity adds Physics.gravity times this value as an extra acceleration.
	/// </summary>
	public float gravityMultiplier = 3.5f;

	/// <summary>
	/// Number of physics steps for which Jump holds the vertical velocity at jumpVelocity, as long
	/// as jump stays held.
	/// </summary>
	public int jumpTimeFrames = 15;

	/// <summary>
	/// Added to the horizontal velocity, away from the wall, when a jump starts while mOnWall is
	/// set.
	/// </summary>
	public float wallJumpVelocity = 15;

	public float jumpVelocity = 12;

	public bool canDoubleJump;

	/// <summary>
	/// Ground friction factor. It is blended by mStoppingForce through Lerp(1, moveFriction, s), so
	/// a full stop scales ground speed by 0.9 each step.
	/// </summary>
	public float moveFriction = 0.9f;

	/// <summary>
	/// Multiplies the whole velocity, on every axis, on every step, whether on the ground or in the
	/// air.
	/// </summary>
	public float airFriction = 0.98f;

	public float accelerationWalking = 35;

	public float accelerationSprinting = 60;

	/// <summary>
	/// Used both as the walking translation speed in Walk and as the clamp on |velocity.x| when not
	/// sprinting.
	/// </summary>
	public float maxSpeedWalking = 15;

	public float maxSpeedSprinting = 20;

	/// <summary>
	/// Below this horizontal speed, and with no input (mStoppingForce of 1), ApplyMovementFriction
	/// sets velocity.x to zero.
	/// </summary>
	public float speedToStopAt = 5f;

	private UnityEngine.Transform trans;

	public UnityEngine.Vector3 StartPosition;

	public float mCharacterHeight;

	public float mCharacterWidth;

	public bool canWallJump = true;

	/// <summary>
	/// World point at the bottom centre of the collider bounds. GetBottomCenter refreshes it before
	/// the wall and ground raycasts read it.
	/// </summary>
	public UnityEngine.Vector3 getBottomCenter;

	public bool mOnGround;

	public bool mSprinting;

	/// <summary>
	/// Unit tangent along the ground, taken from the ground hit normal. It is reset to right when
	/// no ground is found.
	/// </summary>
	public UnityEngine.Vector3 mGroundDirection = UnityEngine.Vector3.right;

	/// <summary>
	/// Steepest slope, in degrees, that HitGround still treats as ground.
	/// </summary>
	private float maxGroundWalkingAngle = 50f;

	public bool mOnWall;

	/// <summary>
	/// Seconds of pushing away from the wall that are left before ReleasedWall is raised.
	/// </summary>
	public float mWallStickynessLeft;

	public bool mWallIsOnRightSide;

	public bool mGoingRight = true;

	public float wallStickyness = 0.5f;

	public bool mInJump;

	public bool mJumpPressed;

	public int mJumpFramesLeft;

	public bool mSecondJumpLeft = true;

	/// <summary>
	/// Value from 0 to 1, where 1 means no horizontal input. Walk sets it and ApplyMovementFriction
	/// reads it and then resets it to 1.
	/// </summary>
	public float mStoppingForce;

	/// <summary>
	/// Set by UpdateWallInfo. True when the ray along local -x hits. It blocks movement that way
	/// and stops the footstep loop.
	/// </summary>
	public bool lewa;

	/// <summary>
	/// Set by UpdateWallInfo. True when the ray along local +x hits.
	/// </summary>
	public bool prawa;

	/// <summary>
	/// Layer mask used only by the wall raycasts. The ground raycasts filter by tag and layer
	/// instead.
	/// </summary>
	public UnityEngine.LayerMask layerMask;

	public Widok WidokS;

	public UnityEngine.GameObject Widok;

	public bool MamGun = true;

	public UnityEngine.GameObject Gun;

	public UnityEngine.Transform lufa;

	public UnityEngine.Transform lufa2;

	public UnityEngine.Transform Panel;

	public UnityEngine.GameObject Pocisk1;

	public UnityEngine.GameObject Pocisk2;

	public bool LandedOnGround;

	public bool LandedOnWall;

	public bool ReleasedWall;

	public bool StartedWallJump;

	public bool StartedJump;

	public bool GoLeft;

	public bool GoRight;

	public UnityEngine.Transform PlayerInside;

	public UnityEngine.GameObject PSzyba;

	public float spped;

	/// <summary>
	/// Speed from the previous physics step, because TimeSlow copies spped here before overwriting
	/// spped. The glass checks compare this value with 0.3.
	/// </summary>
	public float sppedNew;

	public bool spedBoll;

	public float interCzas;

	public float interCzas2;

	public float time = 10f;

	public UnityEngine.GameObject zgniatacz;

	private float i;

	private float rate;

	private float staraLiczba;

	public float iloscPartikliZSikawki = 20;

	public UnityEngine.ParticleSystem sikawka;

	public UnityEngine.ParticleEmitter sikawka2;

	/// <summary>
	/// Spray speed. It ramps toward 6 while spraying and toward 0 after fire stops.
	/// </summary>
	public float silaSikawki;

	/// <summary>
	/// Lerp parameter of the current spray ramp. It grows by 1.8 per second, so a full ramp takes
	/// about 0.56 s.
	/// </summary>
	public float skala;

	public float skalaOld;

	/// <summary>
	/// True while the ramp-down branch is active. Each switch between the branches resets skala and
	/// starts the new ramp from the current silaSikawki.
	/// </summary>
	public bool blokada;

	/// <summary>
	/// True while an object is being carried. It switches fire from spraying to charging and
	/// releasing a throw.
	/// </summary>
	public bool nosze;

	/// <summary>
	/// Set once a release press has started while carrying. FireObsluga clears it 1 s after fire is
	/// let go.
	/// </summary>
	public bool unlockPoPusczeniu;

	/// <summary>
	/// Set while fire is held over a seen object. On release, the pickup request is sent to
	/// chwytak.
	/// </summary>
	public bool unlockPoPusczeniu2;

	public UnityEngine.GameObject nosidlo;

	public nosidlo Snosidlo;

	public bool poczekajka;

	public bool widzeObiekt;

	public UnityEngine.GameObject chwytak;

	public UnityEngine.Vector3 pozycjaKropki;

	public bool dotykany;

	public bool ladujeSile;

	public float moc;

	public UnityEngine.GameObject strzalka;

	public UnityEngine.Animator animator;

	public float wprawo;

	public float run;

	public bool podnosze;

	public bool leje;

	public UnityEngine.AudioClip AudioWalk1;

	public UnityEngine.AudioClip AudioWalk2;

	public UnityEngine.AudioClip AudioWalk3;

	public bool dzwiekBlokada;

	public UnityEngine.AudioClip kunfu1;

	public UnityEngine.AudioClip kunfu2;

	public UnityEngine.AudioClip kunfu3;

	public UnityEngine.AudioClip kunfu4;

	public int kungFuId;

	public UnityEngine.AudioClip Jump1;

	public UnityEngine.AudioClip Jump2;

	public UnityEngine.AudioClip Jump3;

	public UnityEngine.AudioClip Jump4;

	public UnityEngine.AudioClip Jump5;

	public UnityEngine.AudioClip Jump6;

	public UnityEngine.AudioClip Jump7;

	public UnityEngine.AudioClip Jump8;

	public UnityEngine.AudioClip Jump9;

	public bool pije;

	private bool zacPicie;

	public UnityEngine.GameObject butelka;

	public float poziomWody = 100;

	/// <summary>
	/// True while a voice clip plays. It blocks footsteps, the run loop and other voice clips on
	/// the shared AudioSource.
	/// </summary>
	public bool mowie;

	public UnityEngine.GameObject prtiklePoMonecie;

	/// <summary>
	/// Set on the first call of Dostalem, so the death handling runs only once.
	/// </summary>
	public bool zabity;

	public SmoothFollow KamHolderSkrypt;

	public UnityEngine.GameObject krew;

	public UnityEngine.GameObject EmptyObj;

	public virtual void Start()
	{
		// Requires a scene object named camHolder that has a SmoothFollow component. Otherwise the
		// lookup below fails.
		KamHolderSkrypt = ((SmoothFollow)(UnityEngine.GameObject.Find("camHolder").GetComponent(typeof(SmoothFollow))));
		trans = gameObject.transform;
		// Places the player at Organizer.SpawnPosition before the collider size is cached.
		trans.position = Organizer.SpawnPosition.position;
		// Caches the collider's world size for the raycast geometry. Only Start calls it here, so
		// later scale changes are not picked up.
		RecalcBounds();
		animator.SetLayerWeight(1, 1f);
		animator.SetLayerWeight(2, 0.6f);
		KamHolderSkrypt.targetTrans = gameObject.transform;
		
	}
	
	public virtual void Reset()
	{
	}

	public virtual void Update()
	{
		ObslugaAnimacji();
		// Both coroutines are started every frame. The dzwiekBlokada, mowie and zacPicie flags
		// stop overlapping runs from repeating their clips and actions.
		StartCoroutine(Audio());
		StartCoroutine(PijeSobie());
		Organizer.XYPlayer = trans.position;
	}

	public virtual IEnumerator PijeSobie()
	{
		System.Boolean a = true;
		// zacPicie keeps a second run from starting during the 1 s of drinking. After the wait,
		// the water level is refilled to 100.
		if (pije == a && !zacPicie)
		{
			animator.SetLayerWeight(3, 1f);
			zacPicie = true;
			butelka.SetActive(true);
			yield return new UnityEngine.WaitForSeconds(1f);
			butelka.SetActive(false);
			poziomWody = 100;
			pije = false;
			zacPicie = false;
		}
		
	}

	public virtual IEnumerator Audio()
	{
		System.Boolean a = true;
		// A footstep plays when the Animator float Stopki is above 0.2 on the ground and no voice
		// clip is playing. dzwiekBlokada then blocks the next step sound for 1 s.
		if (!(animator.GetFloat("Stopki") <= 0.2f) && !dzwiekBlokada && mOnGround == a && !mowie)
		{
			dzwiekBlokada = true;
			float rand = UnityEngine.Random.Range(0.87f, 0.98f);
			GetComponent<UnityEngine.AudioSource>().pitch = rand;
			GetComponent<UnityEngine.AudioSource>().volume = 1f;
			// The integer form of Random.Range excludes its upper bound, so this picks 1, 2 or 3.
			System.Int32 rand2 = UnityEngine.Random.Range(1, 4);
			print(rand2 + "randooom");
			if (rand2 == 1)
			{
				GetComponent<UnityEngine.AudioSource>().clip = AudioWalk1;
				GetComponent<UnityEngine.AudioSource>().Play();
			}
			else
			{
				if (rand2 == 2)
				{
					GetComponent<UnityEngine.AudioSource>().clip = AudioWalk2;
					GetComponent<UnityEngine.AudioSource>().Play();
				}
				else
				{
					if (rand2 == 3)
					{
						GetComponent<UnityEngine.AudioSource>().clip = AudioWalk3;
						GetComponent<UnityEngine.AudioSource>().Play();
					}
				}
				
			}
			
			yield return new UnityEngine.WaitForSeconds(1f);
			dzwiekBlokada = false;
		}
		
		// Starts looping the current clip once run is above 0.5. The next check stops it when run
		// is below 0.5, so at exactly 0.5 neither branch acts.
		if (!(run <= 0.5f) && mOnGround == a && !GetComponent<UnityEngine.AudioSource>().loop && !(animator.GetFloat("Stopki") <= 0.2f) && !mowie)
		{
			GetComponent<UnityEngine.AudioSource>().loop = true;
			GetComponent<UnityEngine.AudioSource>().Play();
		}
		
		// Airborne, slow or pressed against a wall on either side stops the loop. A playing voice
		// clip is left to finish.
		if (!mOnGround || run < 0.5f || lewa == a || prawa == a)
		{
			GetComponent<UnityEngine.AudioSource>().loop = false;
			if (!mowie)
			{
				GetComponent<UnityEngine.AudioSource>().Stop();
			}
			
		}
		
		if (StartedJump == a)
		{
			// Jump sets StartedJump in FixedUpdate and it is cleared here, so each jump start is
			// heard at most once.
			StartedJump = false;
			if (!mowie)
			{
				mowie = true;
				System.Int32 rando = UnityEngine.Random.Range(1, 2);
				if (rando == 1)
				{
					GetComponent<UnityEngine.AudioSource>().loop = false;
					GetComponent<UnityEngine.AudioSource>().pitch = 1f;
					GetComponent<UnityEngine.AudioSource>().clip = Jump1;
					GetComponent<UnityEngine.AudioSource>().Play();
				}
				else
				{
					if (rando == 2)
					{
						GetComponent<UnityEngine.AudioSource>().loop = false;
						GetComponent<UnityEngine.AudioSource>().pitch = 1f;
						GetComponent<UnityEngine.AudioSource>().clip = Jump2;
						GetComponent<UnityEngine.AudioSource>().Play();
					}
					else
					{
						if (rando == 3)
						{
							GetComponent<UnityEngine.AudioSource>().loop = false;
							GetComponent<UnityEngine.AudioSource>().pitch = 1f;
							GetComponent<UnityEngine.AudioSource>().clip = Jump3;
							GetComponent<UnityEngine.AudioSource>().Play();
						}
						else
						{
							if (rando == 4)
							{
								GetComponent<UnityEngine.AudioSource>().loop = false;
								GetComponent<UnityEngine.AudioSource>().pitch = 1f;
								GetComponent<UnityEngine.AudioSource>().clip = Jump4;
								GetComponent<UnityEngine.AudioSource>().Play();
							}
							else
							{
								if (rando == 5)
								{
									GetComponent<UnityEngine.AudioSource>().loop = false;
									GetComponent<UnityEngine.AudioSource>().pitch = 1f;
									GetComponent<UnityEngine.AudioSource>().clip = Jump5;
									GetComponent<UnityEngine.AudioSource>().Play();
								}
								else
								{
									if (rando == 6)
									{
										GetComponent<UnityEngine.AudioSource>().loop = false;
										GetComponent<UnityEngine.AudioSource>().pitch = 1f;
										GetComponent<UnityEngine.AudioSource>().clip = Jump6;
										GetComponent<UnityEngine.AudioSource>().Play();
									}
									else
									{
										if (rando == 7)
										{
											GetComponent<UnityEngine.AudioSource>().loop = false;
											GetComponent<UnityEngine.AudioSource>().pitch = 1f;
											GetComponent<UnityEngine.AudioSource>().clip = Jump7;
											GetComponent<UnityEngine.AudioSource>().Play();
										}
										else
										{
											if (rando == 8)
											{
												GetComponent<UnityEngine.AudioSource>().loop = false;
												GetComponent<UnityEngine.AudioSource>().pitch = 1f;
												GetComponent<UnityEngine.AudioSource>().clip = Jump8;
												GetComponent<UnityEngine.AudioSource>().Play();
											}
											else
											{
												if (rando == 9)
												{
													GetComponent<UnityEngine.AudioSource>().loop = false;
													GetComponent<UnityEngine.AudioSource>().pitch = 1f;
													GetComponent<UnityEngine.AudioSource>().clip = Jump9;
													GetComponent<UnityEngine.AudioSource>().Play();
												}
											}
											
										}
										
									}
									
								}
								
							}
							
						}
						
					}
					
				}
				
				// The voice lock is held for 0.2 s, then the source clip goes back to the first
				// footstep clip.
				yield return new UnityEngine.WaitForSeconds(0.2f);
				mowie = false;
				GetComponent<UnityEngine.AudioSource>().clip = AudioWalk1;
			}
			
		}
		
	}

	public virtual IEnumerator Dostalem()
	{
		System.Boolean a = true;
		if (!zabity)
		{
			zabity = true;
			// While carrying, nosidlo is told to let go before the player object is destroyed.
			// Destroy takes effect only after the current frame, so the blood and camera target
			// below are still spawned.
			if (nosze == a)
			{
				moc = 0.1f;
				nosidlo.SendMessage("Puszczam");
				yield return new UnityEngine.WaitForSeconds(0.01f);
				UnityEngine.Object.Destroy(gameObject);
			}
			
			UnityEngine.Object.Instantiate(krew, transform.position, transform.rotation);
			// An empty object is spawned at the death spot and becomes the camera target, so
			// SmoothFollow keeps a target once this object is gone.
			UnityEngine.GameObject neww = ((UnityEngine.GameObject)(UnityEngine.Object.Instantiate(EmptyObj, transform.position, transform.rotation)));
			KamHolderSkrypt.targetTrans = neww.transform;
			if (!nosze)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
			
			Organizer.zabityLudek = true;
		}
		
	}

	/// <summary>
	/// Records the Rigidbody speed every physics step. sppedNew ends up holding the value from the
	/// step before.
	/// </summary>
	public virtual void TimeSlow()
	{
		spedBoll = true;
		sppedNew = spped;
		spped = GetComponent<UnityEngine.Rigidbody>().velocity.magnitude;
		spedBoll = false;
	}

	public virtual void FixedUpdate()
	{
		System.Boolean a = true;
		TimeSlow();
		// The bottom point must be fresh before Walk and the raycasts use it.
		GetBottomCenter();
		// Walk runs before ApplyMovementFriction because it sets mStoppingForce, which the
		// friction reads and then resets.
		Walk(direction);
		Zgniatacz();
		// When canWallJump is false, this step skips the wall and ground raycasts, jump timing,
		// extra gravity, friction and the speed clamp.
		if (canWallJump)
		{
			UpdateWallInfo();
			UpdateGroundInfo();
			// UpdateJumping runs before Jump. A jump held on the previous step keeps its frames,
			// while a released one is cut off here before Jump can extend it.
			UpdateJumping();
			ApplyGravity();
			ApplyMovementFriction();
		}
		
		StartCoroutine(FireObsluga());
		if (jump == a)
		{
			Jump();
		}
		
		Obrancanie();
		ObslugaBroni();
		if (UnityEngine.Input.GetKeyDown("x"))
		{
			UnityEngine.Object.Instantiate(Pocisk1, lufa.position, lufa2.rotation);
		}
		
	}

	public virtual void ObslugaAnimacji()
	{
		System.Boolean a = true;
		animator.SetBool("MonRight", mGoingRight);
		if (!mGoingRight)
		{
			wprawo = -1;
		}
		else
		{
			wprawo = 1;
		}
		
		animator.SetFloat("OnRight", wprawo);
		run = UnityEngine.Mathf.Abs(direction);
		animator.SetFloat("run", run);
		animator.SetBool("StartedJump", mJumpPressed);
		// Together with the next check, this leaves podnosze true only when unlockPoPusczeniu2 and
		// nosze are both true.
		if (unlockPoPusczeniu2 == a)
		{
			podnosze = true;
		}
		
		if (!unlockPoPusczeniu2 || unlockPoPusczeniu2 == a && !nosze)
		{
			podnosze = false;
		}
		
		animator.SetBool("podnosze", podnosze);
		animator.SetBool("onGraund", mOnGround);
		animator.SetBool("niesie", nosze);
		animator.SetBool("Leje", leje);
		animator.SetBool("Pije", pije);
	}

	public virtual IEnumerator FireObsluga()
	{
		System.Boolean bb = true;
		// The strzalka object is shown only while something is carried.
		if (nosze == bb && !this.strzalka.activeSelf)
		{
			this.strzalka.SetActive(true);
		}
		
		if (!nosze && this.strzalka.activeSelf == bb)
		{
			this.strzalka.SetActive(false);
		}
		
		// Pickup happens on release: pressing fire over a seen object sets unlockPoPusczeniu2, and
		// letting go sends the request to chwytak.
		if (fire == bb && widzeObiekt == bb && !unlockPoPusczeniu2)
		{
			unlockPoPusczeniu2 = true;
		}
		
		if (!fire && widzeObiekt == bb && unlockPoPusczeniu2 == bb)
		{
			unlockPoPusczeniu2 = false;
			chwytak.SendMessage("WysylajInfoOobiekcie");
			widzeObiekt = false;
		}
		
		// Releasing fire while charging drops the object, then waits 1 s before poczekajka clears.
		// Until then the spray branch below cannot start.
		if (!fire && nosze == bb && unlockPoPusczeniu == bb)
		{
			nosze = false;
			ladujeSile = false;
			yield return new UnityEngine.WaitForSeconds(1f);
			poczekajka = false;
			unlockPoPusczeniu = false;
		}
		
		if (fire == bb && nosze == bb && !unlockPoPusczeniu && !poczekajka)
		{
			poczekajka = true;
			unlockPoPusczeniu = true;
			ladujeSile = true;
		}
		
		// Spraying needs fire with nothing carried, no throw cooldown and no object in view.
		// Everything else falls through to the ramp-down branch.
		if (fire == bb && !nosze && !poczekajka && !widzeObiekt)
		{
			if (blokada == bb)
			{
				blokada = false;
				skala = 0;
				skalaOld = silaSikawki;
			}
			
			fire = false;
			// Lerp clamps its parameter to 1. Starting from 0, after about 0.28 s skala is about
			// 0.5 and silaSikawki is 3, and it reaches 6 at about 0.56 s.
			skala += 1.8f * UnityEngine.Time.deltaTime;
			silaSikawki = UnityEngine.Mathf.Lerp(skalaOld, 6f, skala);
			Fire();
		}
		else
		{
			leje = false;
			if (!blokada)
			{
				blokada = true;
				skalaOld = silaSikawki;
				skala = 0;
			}
			
			// Ramps the speed of both particle systems down to 0 over the same 0.56 s. Emission
			// stops once the speed reaches 0.
			if (!(silaSikawki <= 0))
			{
				skala += 1.8f * UnityEngine.Time.deltaTime;
				silaSikawki = UnityEngine.Mathf.Lerp(skalaOld, 0f, skala);
				this.sikawka.startSpeed = silaSikawki;
				float predkosc = silaSikawki;
				UnityEngine.Vector3 velocity = sikawka2.localVelocity;
				velocity.z = predkosc;
				sikawka2.localVelocity = velocity;
			}
			
			if (!(silaSikawki > 0))
			{
				this.sikawka.emissionRate = 0f;
				sikawka2.emit = false;
			}
			
		}
		
	}

	public virtual void ObslugaBroni()
	{
		System.Boolean a = true;
		// Mirrors MamGun onto the Widok and Gun objects, acting only when Widok's active state
		// differs from it.
		if (MamGun == a && !this.Widok.activeSelf)
		{
			this.Widok.SetActive(true);
			Gun.SetActive(true);
		}
		
		if (!MamGun && this.Widok.activeSelf == a)
		{
			this.Widok.SetActive(false);
			Gun.SetActive(false);
		}
		
	}

	public virtual void Zgniatacz()
	{
		// The zgniatacz object is active only while airborne and falling faster than 0.05 units
		// per second. In every other case it is switched off.
		if (!mOnGround)
		{
			if (!(GetComponent<UnityEngine.Rigidbody>().velocity.y >= -0.05f))
			{
				if (!this.zgniatacz.activeSelf)
				{
					this.zgniatacz.SetActive(true);
				}
				
				return;
			}
			
		}
		
		this.zgniatacz.SetActive(false);
	}

	/// <summary>
	/// Sets the emission and the forward particle speed of both systems from the current
	/// silaSikawki.
	/// </summary>
	public virtual void Fire()
	{
		leje = true;
		this.sikawka.emissionRate = iloscPartikliZSikawki;
		sikawka2.emit = true;
		this.sikawka.startSpeed = silaSikawki;
		float predkosc = silaSikawki;
		UnityEngine.Vector3 velocity = sikawka2.localVelocity;
		velocity.z = predkosc;
		sikawka2.localVelocity = velocity;
	}

	public virtual void Obrancanie()
	{
		System.Boolean bb = true;
		// Eases the z angle of PlayerInside toward 180 when facing left or toward 0 when facing
		// right, at a Lerp factor of 10 times deltaTime per step. It stops within 1 degree of the
		// target.
		if (!(PlayerInside.localEulerAngles.z >= 179) && !mGoingRight)
		{
			PlayerInside.localEulerAngles = UnityEngine.Vector3.Lerp(PlayerInside.localEulerAngles, new UnityEngine.Vector3(PlayerInside.localEulerAngles.x, PlayerInside.localEulerAngles.y, 180), 10 * UnityEngine.Time.deltaTime);
		}
		
		if (!(PlayerInside.localEulerAngles.z <= 1) && mGoingRight == bb)
		{
			PlayerInside.localEulerAngles = UnityEngine.Vector3.Lerp(PlayerInside.localEulerAngles, new UnityEngine.Vector3(PlayerInside.localEulerAngles.x, PlayerInside.localEulerAngles.y, 0), 10 * UnityEngine.Time.deltaTime);
		}
		
	}

	public virtual void Jump()
	{
		mJumpPressed = true;
		// A new jump starts only when no jump frames are left and no jump is active, so holding
		// jump does not restart one.
		if (mJumpFramesLeft == 0 && !mInJump)
		{
			// An air jump is allowed once per landing, because a jump from the ground resets
			// mSecondJumpLeft.
			if (!mOnGround && mSecondJumpLeft && canDoubleJump)
			{
				mSecondJumpLeft = false;
				mJumpFramesLeft = jumpTimeFrames;
				mInJump = true;
				StartedJump = true;
			}
			
			if (mOnGround)
			{
				mSecondJumpLeft = true;
				mJumpFramesLeft = jumpTimeFrames;
				mInJump = true;
				// A wall jump pushes away from the wall side and raises StartedWallJump instead of
				// StartedJump, so the jump voice is not played.
				if (mOnWall)
				{
					if (mWallIsOnRightSide)
					{
						GetComponent<UnityEngine.Rigidbody>().velocity = GetComponent<UnityEngine.Rigidbody>().velocity + wallJumpVelocity * UnityEngine.Vector3.left;
					}
					else
					{
						GetComponent<UnityEngine.Rigidbody>().velocity = GetComponent<UnityEngine.Rigidbody>().velocity + wallJumpVelocity * UnityEngine.Vector3.right;
					}
					
					StartedWallJump = true;
				}
				else
				{
					StartedJump = true;
				}
				
			}
			
		}
		
		// While frames remain, the vertical velocity is overwritten every step, not added to.
		if (mJumpFramesLeft != 0)
		{
			UnityEngine.Vector3 normalVelocity = GetComponent<UnityEngine.Rigidbody>().velocity;
			normalVelocity.y = jumpVelocity;
			GetComponent<UnityEngine.Rigidbody>().velocity = normalVelocity;
		}
		
	}

	public virtual void UpdateWallInfo()
	{
		float quarterInchInMeter = 0.0005f;
		// The ray reaches one tenth of the width past the collider side. For example, a width of 1
		// gives a length of 0.6 from the centre.
		float wallRayCastLength = mCharacterWidth * 0.5f + mCharacterWidth / 10;
		UnityEngine.Vector3 wallRayCastOrigin = getBottomCenter + UnityEngine.Vector3.up * mCharacterHeight * 0.50f;
		UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
		// Both directions are in local space: local +x sets prawa and local -x sets lewa. Raycast
		// uses the separate length argument as its maximum distance.
		UnityEngine.Vector3 rayCastLeft = transform.TransformDirection(new UnityEngine.Vector3(wallRayCastLength, 0, 0));
		UnityEngine.Vector3 rayCastRight = transform.TransformDirection(new UnityEngine.Vector3(-wallRayCastLength, 0, 0));
		UnityEngine.Debug.DrawRay(wallRayCastOrigin, rayCastLeft, UnityEngine.Color.green, wallRayCastLength);
		UnityEngine.Debug.DrawRay(wallRayCastOrigin, rayCastRight, UnityEngine.Color.blue, wallRayCastLength);
		if (UnityEngine.Physics.Raycast(wallRayCastOrigin, rayCastLeft, wallRayCastLength, layerMask.value))
		{
			prawa = true;
		}
		else
		{
			prawa = false;
		}
		
		if (UnityEngine.Physics.Raycast(wallRayCastOrigin, rayCastRight, wallRayCastLength, layerMask.value))
		{
			lewa = true;
		}
		else
		{
			lewa = false;
		}
		
	}

	public virtual void GetBottomCenter()
	{
		// Bounds are a world-space box, so this is its lowest y at the centre's x and z.
		getBottomCenter = GetComponent<UnityEngine.Collider>().bounds.center + GetComponent<UnityEngine.Collider>().bounds.extents.y * UnityEngine.Vector3.down;
	}

	public virtual void UpdateGroundInfo()
	{
		float epsilon = 0.04f;
		// The rays start 0.85 of the height above the bottom, offset by 20% of the width to each
		// side. A hit counts as ground only if it is less than 0.04 below the bottom. For example,
		// with a height of 2, hits closer than 1.74 count.
		float groundRayCastLength = mCharacterHeight * 0.85f;
		float groundRayCastOffset = mCharacterWidth * 0.2f;
		UnityEngine.Vector3 groundRightOrigin = getBottomCenter + UnityEngine.Vector3.right * groundRayCastOffset + UnityEngine.Vector3.up * groundRayCastLength;
		UnityEngine.Vector3 groundLeftOrigin = getBottomCenter + UnityEngine.Vector3.left * groundRayCastOffset + UnityEngine.Vector3.up * groundRayCastLength;
		UnityEngine.Vector3 castDirection = UnityEngine.Vector3.down;
		UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
		// The right ray is tried first and the left only if it fails. Hits on Player, Ogien, Bomba
		// or Money tags, or on layer 2, do not count as ground.
		if (UnityEngine.Physics.Raycast(groundRightOrigin, castDirection, out hit) && !(hit.distance >= groundRayCastLength + epsilon) && hit.collider.gameObject.tag != "Player" && hit.collider.gameObject.tag != "Ogien" && hit.collider.gameObject.tag != "Bomba" && hit.collider.gameObject.tag != "Money" && hit.collider.gameObject.layer != 2)
		{
			HitGround(groundRightOrigin, hit);
		}
		else
		{
			if (UnityEngine.Physics.Raycast(groundLeftOrigin, castDirection, out hit) && !(hit.distance >= groundRayCastLength + epsilon) && hit.collider.gameObject.tag != "Player" && hit.collider.gameObject.tag != "Ogien" && hit.collider.gameObject.tag != "Bomba" && hit.collider.gameObject.tag != "Money" && hit.collider.gameObject.layer != 2)
			{
				HitGround(groundLeftOrigin, hit);
			}
			else
			{
				mOnGround = false;
				mGroundDirection = UnityEngine.Vector3.right;
			}
			
		}
		
	}

	public virtual void HitGround(UnityEngine.Vector3 origin, UnityEngine.RaycastHit hit)
	{
		// Rotating the normal by 90 degrees gives the tangent. A flat normal (0,1,0) gives
		// (1,0,0), and a 45 degree normal (0.707,0.707) gives (0.707,-0.707).
		mGroundDirection = new UnityEngine.Vector3(hit.normal.y, -hit.normal.x, 0);
		// The angle between the tangent and its horizontal part is the slope. 45 degrees is under
		// the 50 limit, so that slope is ground.
		float angle = UnityEngine.Vector3.Angle(mGroundDirection, new UnityEngine.Vector3(mGroundDirection.x, 0, 0));
		if (!(angle > maxGroundWalkingAngle))
		{
			// LandedOnGround is raised only on the step that goes from airborne to grounded.
			if (!mOnGround)
			{
				LandedOnGround = true;
			}
			
			UnityEngine.Debug.DrawLine(hit.point + UnityEngine.Vector3.up, hit.point, UnityEngine.Color.green);
			UnityEngine.Debug.DrawLine(hit.point, hit.point + mGroundDirection, UnityEngine.Color.magenta);
			mOnGround = true;
			mOnWall = false;
		}
		else
		{
			UnityEngine.Debug.DrawLine(hit.point, hit.point + mGroundDirection, UnityEngine.Color.grey);
			mOnGround = false;
		}
		
	}

	public virtual void UpdateJumping()
	{
		// Letting go of jump ends the jump at once, which gives jumps of variable height.
		// mJumpPressed is then cleared, so Jump has to set it again each step.
		if (!mJumpPressed && mInJump)
		{
			mJumpFramesLeft = 0;
			mInJump = false;
		}
		
		mJumpPressed = false;
		if (mJumpFramesLeft != 0)
		{
			--mJumpFramesLeft;
		}
		
	}

	public virtual void ApplyGravity()
	{
		if (!mOnGround)
		{
			GetComponent<UnityEngine.Rigidbody>().AddForce(UnityEngine.Physics.gravity * gravityMultiplier, UnityEngine.ForceMode.Acceleration);
		}
		
	}

	public virtual void ApplyMovementFriction()
	{
		UnityEngine.Vector3 currentVelocity = GetComponent<UnityEngine.Rigidbody>().velocity;
		if (mOnGround && !(mStoppingForce <= 0))
		{
			// Only the velocity component along the ground is damped. For example, with
			// mStoppingForce at 0.5 the factor is 0.95, and at 1 it is 0.9.
			UnityEngine.Vector3 groundVelocity = UnityEngine.Vector3.Dot(currentVelocity, mGroundDirection) * mGroundDirection;
			UnityEngine.Vector3 newGroundVelocity = groundVelocity * UnityEngine.Mathf.Lerp(1f, moveFriction, mStoppingForce);
			currentVelocity -= groundVelocity - newGroundVelocity;
		}
		
		currentVelocity *= airFriction;
		float speed = UnityEngine.Mathf.Abs(currentVelocity.x);
		float maxSpeed = maxSpeedWalking;
		if (mSprinting)
		{
			maxSpeed = maxSpeedSprinting;
		}
		
		// Scales x back to the limit while keeping its sign. For example, 25 with a limit of 15
		// becomes 15.
		if (!(speed <= maxSpeed))
		{
			currentVelocity.x = currentVelocity.x * (maxSpeed / speed);
		}
		
		// speed is the value from before the clamp. A slow drift with no input is stopped
		// completely.
		if (!(speed >= speedToStopAt) && mStoppingForce == 1f)
		{
			currentVelocity.x = 0;
		}
		
		GetComponent<UnityEngine.Rigidbody>().velocity = currentVelocity;
		// The reset to 1 means a step that skips Walk's movement branch counts as no input.
		mStoppingForce = 1f;
	}

	public virtual void Walk(float direction)
	{
		System.Boolean c = true;
		// On a wall, only pushing away from it drains the stickiness. When it runs out,
		// ReleasedWall is raised, and the input still does not move the player this step.
		if (mOnWall && !(mWallStickynessLeft <= 0))
		{
			if (mWallIsOnRightSide && direction < 0 || !mWallIsOnRightSide && !(direction <= 0))
			{
				mWallStickynessLeft -= UnityEngine.Time.fixedDeltaTime;
			}
			
			if (!(mWallStickynessLeft > 0))
			{
				ReleasedWall = true;
			}
			
		}
		else
		{
			float acc = accelerationWalking;
			if (mSprinting)
			{
				acc = accelerationSprinting;
			}
			
			// Input toward a side where a wall ray hit is zeroed. mStoppingForce then counts it as
			// no input.
			if (prawa == c && !(direction <= 0))
			{
				direction = 0;
			}
			
			if (lewa == c && !(direction >= 0))
			{
				direction = 0;
			}
			
			// Moves the transform directly rather than the velocity, so this motion is not limited
			// by the maximum speed clamp.
			trans.Translate(direction * maxSpeedWalking * UnityEngine.Time.deltaTime, 0, 0);
			mStoppingForce = 1 - UnityEngine.Mathf.Abs(direction);
			// Facing changes only on nonzero input. GoLeft and GoRight are one-shot flags that are
			// not cleared here.
			if (!(direction >= 0) && mGoingRight)
			{
				mGoingRight = false;
				GoLeft = true;
			}
			
			if (!(direction <= 0) && !mGoingRight)
			{
				mGoingRight = true;
				GoRight = true;
			}
			
		}
		
	}

	public virtual void RecalcBounds()
	{
		mCharacterHeight = GetComponent<UnityEngine.Collider>().bounds.size.y;
		mCharacterWidth = GetComponent<UnityEngine.Collider>().bounds.size.x;
	}

	/// <summary>
	/// Because it returns IEnumerator, Unity runs this handler as a coroutine, which allows the
	/// voice wait below.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		// A TNK trigger moves the player from layer 13 to 9, and OnTriggerExit moves it back.
		if (other.gameObject.tag == "TNK" && gameObject.layer == 13)
		{
			gameObject.layer = 9;
		}
		else
		{
			if (other.gameObject.tag == "Szyba")
			{
				// Hitting glass faster than 0.3 in the previous step sends it Dostalem. A slower
				// touch makes the glass solid, and OnCollisionExit turns it back into a trigger.
				if (!(sppedNew <= 0.3f))
				{
					other.gameObject.SendMessage("Dostalem");
					// This gives 0, 1 or 2, so the voice line plays on a third of fast glass hits.
					System.Int32 rand = UnityEngine.Random.Range(0, 3);
					if (rand == 2 && !mowie)
					{
						// The id is increased before the checks. Starting from 0, the next picks
						// are 1, 2, 3 and 4, and after the wait an id above 3 returns to 0.
						kungFuId = kungFuId + 1;
						if (kungFuId == 0)
						{
							mowie = true;
							GetComponent<UnityEngine.AudioSource>().clip = kunfu1;
							GetComponent<UnityEngine.AudioSource>().loop = false;
							GetComponent<UnityEngine.AudioSource>().Play();
						}
						
						if (kungFuId == 1)
						{
							mowie = true;
							GetComponent<UnityEngine.AudioSource>().clip = kunfu2;
							GetComponent<UnityEngine.AudioSource>().loop = false;
							GetComponent<UnityEngine.AudioSource>().Play();
						}
						
						if (kungFuId == 2)
						{
							mowie = true;
							GetComponent<UnityEngine.AudioSource>().clip = kunfu3;
							GetComponent<UnityEngine.AudioSource>().loop = false;
							GetComponent<UnityEngine.AudioSource>().Play();
						}
						
						yield return new UnityEngine.WaitForSeconds(1f);
						if (kungFuId > 3)
						{
							kungFuId = 0;
						}
						
						mowie = false;
					}
					
				}
				else
				{
					other.gameObject.GetComponent<UnityEngine.Collider>().isTrigger = false;
				}
				
			}
			else
			{
				if (other.gameObject.layer == 14)
				{
					// Destroy is deferred to the end of the frame, so the coin's transform can
					// still be read for the particle spawn.
					UnityEngine.Object.Destroy(other.gameObject);
					UnityEngine.Object.Instantiate(prtiklePoMonecie, other.gameObject.transform.position, other.gameObject.transform.rotation);
					Organizer.zebranyMoneta = true;
				}
				else
				{
					// A drink is picked up only when nothing is carried. pije then starts the
					// drinking run of PijeSobie.
					if (other.gameObject.layer == 15 && !nosze)
					{
						UnityEngine.Object.Destroy(other.gameObject);
						pije = true;
					}
					
				}
				
			}
			
		}
		
	}

	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		if (other.gameObject.tag == "TNK" && gameObject.layer == 9)
		{
			gameObject.layer = 13;
		}
		
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision other)
	{
		if (other.gameObject.tag == "Szyba")
		{
			if (!(sppedNew <= 0.3f))
			{
			}
			
		}
		else
		{
			if (other.gameObject.layer == 14)
			{
				UnityEngine.Object.Destroy(other.gameObject);
				UnityEngine.Object.Instantiate(prtiklePoMonecie, other.gameObject.transform.position, other.gameObject.transform.rotation);
				Organizer.zebranyMoneta = true;
			}
			
		}
		
	}

	public virtual void OnCollisionExit(UnityEngine.Collision other)
	{
		// Leaving glass slowly, below 0.3, turns it back into a trigger so it can be hit again.
		if (other.gameObject.tag == "Szyba" && !(sppedNew >= 0.3f))
		{
			print("szyba");
			other.gameObject.GetComponent<UnityEngine.Collider>().isTrigger = true;
		}
		
	}
}
