/*
 * Drives a player character that walks sideways by itself, jumps on request, reacts to hits and
 * timed power-ups, and can ride a scripted rocket. Each FixedUpdate casts two foot rays for
 * ground, picks one of three movement modes (Move walking, Move2 steady descent, Move3 rocket
 * flight), updates the jump frame counter, casts side rays that flip direction, adds extra gravity
 * or an upward lift, and last damps and clamps the rigidbody velocity. Update turns the character
 * at the horizontal edges or destroys it past them, applies size and form changes, and starts the
 * rocket when its flags are set. Power-ups are entered through public methods and left by
 * coroutines or iTween completion callbacks; these restore collider size, speed and flags, and
 * many of these states are mirrored into static or instance fields of Org. Start has to run first,
 * because it fills trans, cam, OrgSkrypt, kol and the audio source objects that later code reads
 * without checks.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class You : MonoBehaviour
{
	//GRAWITACJA ####################################################################
	public float gravityMultiplier = 1f;

	//WALKA####################################################################
	public bool zabity = false;

	/// <summary>
	/// Units per second that Move translates each step. Halk, the ice form and grubas each change
	/// it by 0.7 on entry and undo that on exit, so every entry must be paired with its exit or the
	/// value drifts.
	/// </summary>
	public float speed = 2f;

	/// <summary>
	/// Number of FixedUpdate steps a jump may last. UpdateJumping counts it down and cuts it to 0
	/// as soon as a step passes without a call to Jump(true).
	/// </summary>
	public int jumpTimeFrames = 15;

	public float jumpVelocity = 1f;

	public bool mInJump = false;

	/// <summary>
	/// Float countdown copied from jumpTimeFrames. Jump starts a new jump only when it is exactly
	/// 0.
	/// </summary>
	public float mJumpFramesLeft = 0f;

	public bool test = false;

	/// <summary>
	/// Recomputed every physics step by UpdateGroundInfo from the two foot rays; true if either ray
	/// hits something in maska.
	/// </summary>
	public bool mOnGround = false;

	/// <summary>
	/// Axis along which ApplyMovementFriction damps velocity on the ground. UpdateGroundInfo resets
	/// it to Vector3.right every step, and HitGround derives it from a surface normal.
	/// </summary>
	public Vector3 mGroundDirection = Vector3.right;

	/// <summary>
	/// Ground damping factor, reached in full when mStoppingForce is 1 (Lerp from 1 to this value).
	/// </summary>
	public float moveFriction = 0.9f;

	/// <summary>
	/// Multiplied into the whole velocity every step. It is 0.98 minus kiedyMaly on the ground and
	/// 0.97 minus kiedyMaly after Wyskok; for example 0.98 - 0.05 = 0.93 while small.
	/// </summary>
	public float airFriction = 0.98f;

	public float accelerationWalking = 35f;

	public float accelerationSprinting = 60f;

	/// <summary>
	/// Cap on the absolute horizontal velocity in ApplyMovementFriction.
	/// </summary>
	public float maxSpeedWalking = 15f;

	public float maxSpeedSprinting = 20f;

	/// <summary>
	/// When the absolute horizontal velocity is below this and mStoppingForce is 1,
	/// ApplyMovementFriction sets it to zero.
	/// </summary>
	public float speedToStopAt = 5f;

	/// <summary>
	/// Steepest slope in degrees that HitGround accepts as ground.
	/// </summary>
	private float maxGroundWalkingAngle = 50f;

	/// <summary>
	/// Blend from 0 to 1 between no ground damping and full moveFriction. ApplyMovementFriction
	/// sets it to 1 at the end of each step.
	/// </summary>
	public float mStoppingForce = 0f;

	/// <summary>
	/// Height and width of the collider bounds, refreshed by RecalcBounds whenever the collider is
	/// resized; the ground and side ray lengths are derived from them.
	/// </summary>
	public float mCharacterHeight;

	public float mCharacterWidth;

	/// <summary>
	/// World point at the bottom middle of the collider bounds, written by GetBottomCenter and used
	/// as the origin for the foot rays.
	/// </summary>
	public Vector3 getBottomCenter;


	public bool StartedWallJump = false;

	public bool StartedJump = false;

	public bool mOnWall = false;

	public float mWallStickynessLeft = 0f;

	/// <summary>
	/// Picks the direction of the wall-jump push in Jump: true pushes left, false pushes right.
	/// </summary>
	public bool mWallIsOnRightSide;

	public float wallJumpVelocity = 15f;

	/// <summary>
	/// Set by each Jump(true) and cleared by UpdateJumping; if it is still false at the next step
	/// while mInJump is true, the jump ends.
	/// </summary>
	public bool mJumpPressed = false;

	public bool canDoubleJump = false;

	/// <summary>
	/// Re-armed by every ground jump and used up by one air jump, and only when canDoubleJump is
	/// true.
	/// </summary>
	public bool mSecondJumpLeft = true;
	public bool mOnRight = false;
	/// <summary>
	/// Mutually exclusive direction flags: Move translates by +speed when lewo is set and by -speed
	/// when prawo is set. NaBoki and the edge checks in Update swap them.
	/// </summary>
	public bool lewo = false;
	public bool prawo = false;
	//SILNIA####################################################################

	public int rand = 0;

	public bool rozw = false;

	public GameObject bomba;
	public GameObject bomba2;
	public GameObject bombaMega;

	public bool widoczny;




	//BABCIE####################################################################
	public LayerMask maska;

	/// <summary>
	/// While true and zgniatacz is inactive, FZgniatacz turns zgniatacz on after 0.1 s.
	/// DetonacjaRozp clears it once RozNr has run down.
	/// </summary>
	public bool BedzieBoom = false;

	/// <summary>
	/// Child object that FZgniatacz toggles and at whose position DetonacjaRozp spawns;
	/// ObslugaLudkow moves it to a local y that matches the current collider size.
	/// </summary>
	public GameObject zgniatacz;
	public GameObject zgniatacz2;
	/// <summary>
	/// Set by Wyskok 0.2 s into a jump and cleared on the first grounded frame in Update.
	/// FZgniatacz keeps zgniatacz active only while it is true.
	/// </summary>
	public bool wLocie  =false;
	public bool JumpWlocie= false;
	public bool bylaDet = false;
	public bool LandedOnGround = false;


	//DOPALACZ ROZRZUTOWY####################################################################


	public bool dopalacz = false;



	//KOSTKA LODU####################################################################
	public bool kostekLodu = false;
	/// <summary>
	/// Second stage of the ice form: the first enemy hit in Dostalem sets it, and the next hit
	/// breaks the ice.
	/// </summary>
	public bool kostekLodu2 = false;


	//BRONIE RZUCANE(SPECJALNE)
	public bool dopBlokada = false;



	//LUDZIE
	public bool detonuj1 = false;

	/// <summary>
	/// Tinted red by Wyskok and reset to white on landing.
	/// </summary>
	public tk2dSprite sprite;





	public float rand2;

	//POZYCJA
	public Transform trans;

	/// <summary>
	/// Camera follower. Its dampHigh is set to 2 or 3 during boosts, rocket rides and TrzepBabci,
	/// and back to 1 when they end.
	/// </summary>
	public SmoothFollow cam;

	//opancerzenie
	public GameObject bombShild;


	//  ANIMACJE
	public GameObject OrgObj;
	public Org OrgSkrypt;
	public GameObject KamHolder;

	//GRUBAS
	public bool grubas;
	public GameObject GrubSprite;
	public GameObject GrubDed;

	/// <summary>
	/// Number of extra DetonacjaRozp calls before BedzieBoom is cleared. With RozNr = 2 (set by
	/// Rozw for grubas) the calls go 2→1, 1→0, and only the third call clears BedzieBoom. ZBabC
	/// sets it to 0.
	/// </summary>
	public float RozNr;

	/// <summary>
	/// While true, FixedUpdate calls BabciaDziala instead of ApplyGravity.
	/// </summary>
	public bool babciaHit;

	public bool sprawdzBlok;
	public bool blok;
	public GameObject empty;

	/// <summary>
	/// Set each step by NaBoki when its right or left ray hits a collider that is not excluded.
	/// </summary>
	public bool dotykaLewo;
	public bool dotykaPrawo;


	public GameObject kostkaLSpr1;
	public GameObject kostkaLSpr2;
	public GameObject SkrKostka;
	public GameObject partCold;
	public GameObject ColdParticle;

	/// <summary>
	/// The BoxCollider of this object. Grubas, the ice form and ObslugaLudkow rewrite its size and
	/// center, and each of them calls RecalcBounds afterwards.
	/// </summary>
	public BoxCollider kol;

	public AudioClip WalkAudio;
	public AudioClip IceWalkA;
	public AudioClip BreakeIce;
	public AudioClip IceChangA;
	public AudioClip MetalRakieta;
	public AudioClip RakietaLoop;
	public AudioClip RakeitaLopDlugi;
	public AudioClip MagnPickUp;
	public AudioClip MagnPickOut;
	public AudioClip halkAud1;
	public AudioClip halkAud2;
	public AudioClip halkAud3;
	public AudioClip haklAudout;
	public int idHAudi = 0;
	public AudioClip DethSound;


	public GameObject ASource3;
	public GameObject ASource4;
	public GameObject AsSourceB;

	public GameObject Empty;

	public GameObject duzyJa;
	public GameObject malyJa;
	public GameObject HalkJa;
	/// <summary>
	/// Requested form flags. ObslugaLudkow applies them by comparing them with the activeSelf state
	/// of malyJa and HalkJa, so a change only takes effect on the next Update.
	/// </summary>
	public bool Halk = false;
	public bool Pomniejsz = false;

	public GameObject sh2;
	public GameObject por1;
	public GameObject por2;

	/// <summary>
	/// When true, Update only makes the rigidbody kinematic, and FixedUpdate does nothing.
	/// </summary>
	public bool pauza= false;


	/// <summary>
	/// 0.05 while small and 0 otherwise; subtracted from airFriction wherever airFriction is reset.
	/// </summary>
	public  float kiedyMaly;





	//WYGLAD LUDZI
	public GameObject Glowa_stand;
	public GameObject Glowa_kot;
	public GameObject Glowa_afro;
	public GameObject Glowa_punk;
	public GameObject Glowa_zajac;
	public GameObject Glowa_6;
	public GameObject Glowa_7;
	public GameObject Glowa_8;
	public GameObject Glowa_9;
	public GameObject Glowa_10;



	//frezowanie
	public bool frezowanie = false;

	public GameObject KontLudekObg;

	public AudioClip SpamAudio;


	/// <summary>
	/// Set by Move when the body has stayed nearly still vertically in the air for 0.1 s, and
	/// cleared on landing. It lets NaBoki flip direction on layer 17 hits even when not small.
	/// </summary>
	public bool zaczeNaDobre = false;
	public bool zaczepiony = false;
	public bool naliczanie = false;


	/// <summary>
	/// Set while ApplyGravity adds force in the air; the first grounded step that sees it calls
	/// RigVelY(0) and resets gravityMultiplier to 3.
	/// </summary>
	public bool spadam = false;

	public bool stopa1Kol = false;
	public bool stopa2Kol = false;

	// MAGNEZ
	public GameObject magnezoSpr;

	public bool mamMagnez = false;

	/// <summary>
	/// True for the whole of a rocket ride (RakietaIn or CzopRakietaIn until its Out method). It
	/// blocks a new ride, Halk and the ice form, and keeps DopOff from releasing physics.
	/// </summary>
	public bool WrakiecieJest = false;

	public GameObject RakCzopObj;



	public bool DopalCzop = false;


	//RAKIETA
	public bool WRakiecie = false;
	public bool WRakiecieOut = false;
	public GameObject RakietaObj;
	public GameObject RakHolderObj;
	public Transform RakHolderObjTrans;
	public Transform RakietaObjTrans;

	public MyRakiet rakietaS;

	/// <summary>
	/// Move3 only moves while this is true. It is set after the intro wait of a ride and cleared on
	/// exit.
	/// </summary>
	public bool RakietaGotowa = false;

	/// <summary>
	/// Per-second translation used by Move3. V is driven by iTween through value1, and H comes from
	/// device tilt or the edge pushes.
	/// </summary>
	public float RocketSpeedH;
	public float RocketSpeedV;

	public GameObject KamHolder0;
	public GameObject CzastkiRakiet;

	public GameObject partikleRak;

	public GameObject PartMaknIn;
	public GameObject PartMaknOut;

	public GameObject tecza;
	public GameObject paczki;

	public GameObject PartikleHalkIn;
	public GameObject PartHalkPuff;

	public GameObject KulkaObj;
	public kulka KulkaSkr;


	//POZIOM WODY#####################################################################################

	public float RecalcBoundsF;


	//STATEK KOSMICZNY################################

	public GameObject BombPromi;
	public GameObject PartProm;

	/// <summary>
	/// Vertical velocity recorded at the start of each Move call.
	/// </summary>
	public float Prekosc;





	//PLYWAK####################################################################

	public bool JestemWWodzie = false;

	/// <summary>
	/// Y of the water surface, captured when WWodzie starts; the buoyancy force is proportional to
	/// the depth below it.
	/// </summary>
	public float PozWody;

	public GameObject Nurek;
	public Animation NurekAnim;

	public bool Nura = false;
	public bool NuraG = false;
	public Transform NurekKont2;
	public Transform NurekKont;
	public Transform CelNur;
	public float newWektor;

	public AudioClip[] AudioPlywak;
	/// <summary>
	/// Index into AudioPlywak, cycled by Plyn through 1, 2, 0, so the array needs at least three
	/// clips.
	/// </summary>
	public int idPlyw = 0;



	/// <summary>
	/// When non-null, Rozw is ignored and SwipeDol forwards to its Jump.
	/// </summary>
	public statek statekSkr;

	//ZABIJANIE######################################################
	private GameObject StaryE;




	/// <summary>
	/// Caches scene objects found by name, resets shared power-up state left from a previous
	/// character, and then applies the entry conditions: a rocket start, a casino ball, one-shot
	/// tutorials and water.
	/// </summary>
	public void Start()
	{
		// Ensures Mision6 runs at most once even if mission id 6 appears several times in
		// WylosowaneMis.
		bool MisjaJuz = false;

		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);




		((AudioSource)GetComponent<AudioSource>()).clip = WalkAudio;
		((AudioSource)GetComponent<AudioSource>()).Play();

		// GameObject.Find returns null when no object has that name, and the GetComponent call on
		// the next line would then throw, so these scene objects must exist.
		OrgObj = GameObject.Find("Org");
		OrgSkrypt = (Org)OrgObj.GetComponent(typeof(Org));

		KamHolder = GameObject.Find ("kKmm");


		bombShild.SetActive(false);

		trans = transform;

		RecalcBounds();

		KamHolder0 = GameObject.Find("kamHolder00");
		cam = (SmoothFollow)GameObject.Find("camHolder").GetComponent(typeof(SmoothFollow));
		SkrKostka = GameObject.Find("skrCos_Lod");
		ASource3 = GameObject.Find("ASource1");
		ASource4 = GameObject.Find("ASource4");

		AsSourceB = GameObject.Find("ASource5_bonusy");

		kol = (BoxCollider)gameObject.GetComponent (typeof(BoxCollider));

		// These statics outlive this object, so each new character clears the magnet, Halk and
		// small flags left by the previous one.
		Org.MamMagnez = false;
		mamMagnez = false;
		OrgSkrypt.magPomocniczy = true;
		Org.Halk = false;
		Org.Maly = false;
		OrgSkrypt.odlGPow = 5;
		OrgSkrypt.YouSkr = (You)this.gameObject.GetComponent(typeof(You));

		WybrGlowy();

		iTween.MoveTo(KamHolder0,iTween.Hash("y", 0f,"islocal", true,"easetype", "easeInOutCubic"));

		dopalacz = false;

		// DopalaczCzop is a one-shot request; it is cleared here so only this spawn starts the
		// CzopRakietaIn ride.
		if(OrgSkrypt.DopalaczCzop == true)
		{

			for(int i =0;i <= Achiv.instance.WylosowaneMis.Length-1;i++)
			{
				if(Achiv.instance.WylosowaneMis[i] == 6)
				{
					if(Achiv.instance.MisjeDoOsiag[6] == false)
					{
						if(!MisjaJuz)
						{
							MisjaJuz = true;
							Mision6();
						}
					}
				}
			}

			DopalCzop = true;
			OrgSkrypt.DopalaczCzop = false;

			StartCoroutine(CzopRakietaIn());

		}
		else
		{
			DopalCzop = false;
		}

		// TeczaOn is not cleared here and applies to every spawn while it stays set, whereas
		// PaczekOn is consumed below.
		if(Org.TeczaOn == true)
		{
			tecza.SetActive(true);
			Org.instance.MamTecze = true;

		}

		if(Org.PaczekOn == true)
		{
			paczki.SetActive(true);
			Org.PaczekOn = false;
			Org.instance.MamPaczka = true;
		}


		// Casino mode: the box collider and walking visuals are turned off, and the body falls as
		// a ball with drag, frozen in Z and in X/Y rotation.
		if(Org.wKasynie == true && Org.instance.Wwodzie == false)
		{
			GetComponent<BoxCollider>().enabled = false;
			KulkaObj.SetActive(true);
			Org.wKasynie = true;
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
			GetComponent<Rigidbody>().useGravity = true;
			GetComponent<Rigidbody>().angularDrag = 1f;
			GetComponent<Rigidbody>().drag = 2f;
			KontLudekObg.SetActive(false);
			iTween.MoveTo(KamHolder0,iTween.Hash("y", 1.5f,"islocal", true,"time", 2,"easetype", "easeInOutCubic"));
			this.GetComponent<Rigidbody>().RigVelX(0);
			this.GetComponent<Rigidbody>().RigVelY(-6f);
		}

		// The first tutorial runs only while the saved counter is 0; it is incremented and saved
		// before OdpTut1 is sent, so it fires once per save.
		if(OrgSkrypt.tut1Byl == 0)
		{
			OrgSkrypt.tut1Byl += 1;
			Save.SaveInt("tut1Byl",OrgSkrypt.tut1Byl);
			OrgObj.SendMessage("OdpTut1");
			StartCoroutine(Tut2());

		}

		// Hands this object and its transform to the pool water script and stops the walk sound.
		if(OrgSkrypt.Wwodzie == true && JestemWWodzie == false)
		{
			Org.instance.BasenWodaSkr.Player = gameObject;
			Org.instance.BasenWodaSkr.YouS = (You)this.gameObject.GetComponent(typeof(You));
			Org.instance.BasenWodaSkr.PlayerTrans = gameObject.transform;
			Org.instance.BasenWodaSkr.Przekaz();

			GetComponent<AudioSource>().Stop();
		}
	}

	public void Mision6()
	{
		// Marks mission 6 as done and saves the whole mission array.
		Achiv.instance.MisjeDoOsiag[6] = true;
		Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
	}





	/// <summary>
	/// Sends OdpTut2 3 s after Start sent OdpTut1.
	/// </summary>
	public IEnumerator Tut2()
	{
		yield return new WaitForSeconds(3);
		OrgObj.SendMessage("OdpTut2");
	}



	/// <summary>
	/// Shows one head object and hides the other nine. The first true flag wins, in the order
	/// standard, afro, punk, zajac, kot, then 6 to 10; if none is true, no head is changed.
	/// </summary>
	public void WybrGlowy()
	{



		if(OrgSkrypt.Glowa_Standard == true)
		{
			Glowa_stand.SetActive(true);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			Glowa_6.SetActive(false);

			Glowa_7.SetActive(false);

			Glowa_8.SetActive(false);

			Glowa_9.SetActive(false);

			Glowa_10.SetActive(false);

		}
		else if(OrgSkrypt.Glowa_Afro == true)
		{
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(true);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			Glowa_6.SetActive(false);

			Glowa_7.SetActive(false);

			Glowa_8.SetActive(false);

			Glowa_9.SetActive(false);

			Glowa_10.SetActive(false);

		}
		else if(OrgSkrypt.Glowa_Punk == true)
		{
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(true);
			Glowa_zajac.SetActive(false);
			Glowa_6.SetActive(false);

			Glowa_7.SetActive(false);

			Glowa_8.SetActive(false);

			Glowa_9.SetActive(false);

			Glowa_10.SetActive(false);

		}
		else if(OrgSkrypt.Glowa_Zajac == true)
		{
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(true);
			Glowa_6.SetActive(false);

			Glowa_7.SetActive(false);

			Glowa_8.SetActive(false);

			Glowa_9.SetActive(false);

			Glowa_10.SetActive(false);

		}
		else if(OrgSkrypt.Glowa_Kot == true)
		{
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(true);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			Glowa_6.SetActive(false);

			Glowa_7.SetActive(false);

			Glowa_8.SetActive(false);

			Glowa_9.SetActive(false);

			Glowa_10.SetActive(false);

		}
		else if(OrgSkrypt.Glowa_6 == true)
		{
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			Glowa_6.SetActive(true);

			Glowa_7.SetActive(false);

			Glowa_8.SetActive(false);

			Glowa_9.SetActive(false);

			Glowa_10.SetActive(false);

		}
		else if(OrgSkrypt.Glowa_7 == true)
		{
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			Glowa_6.SetActive(false);

			Glowa_7.SetActive(true);

			Glowa_8.SetActive(false);

			Glowa_9.SetActive(false);

			Glowa_10.SetActive(false);

		}
		else if(OrgSkrypt.Glowa_8 == true)
		{
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			Glowa_6.SetActive(false);

			Glowa_7.SetActive(false);

			Glowa_8.SetActive(true);

			Glowa_9.SetActive(false);

			Glowa_10.SetActive(false);


		}
		else if(OrgSkrypt.Glowa_9 == true)
		{
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			Glowa_6.SetActive(false);

			Glowa_7.SetActive(false);

			Glowa_8.SetActive(false);

			Glowa_9.SetActive(true);

			Glowa_10.SetActive(false);





		}
		else if(OrgSkrypt.Glowa_10 == true)
		{
			Glowa_stand.SetActive(false);
			Glowa_kot.SetActive(false);
			Glowa_afro.SetActive(false);
			Glowa_punk.SetActive(false);
			Glowa_zajac.SetActive(false);
			Glowa_6.SetActive(false);

			Glowa_7.SetActive(false);

			Glowa_8.SetActive(false);

			Glowa_9.SetActive(false);

			Glowa_10.SetActive(true);




		}
	}



	/// <summary>
	/// Spawns a ground effect at zgniatacz, through Org.BomZiem normally or as bomba2 in the ice
	/// form. It then steps the RozNr countdown and sets a falling state: airFriction back to 0.98
	/// minus kiedyMaly, and gravity 2.
	/// </summary>
	public  void DetonacjaRozp()
	{


		if(kostekLodu == false)
		{
			Org.BomZiem(zgniatacz.transform.position, zgniatacz.transform.rotation);

		}
		else if(kostekLodu == true)
		{
			Instantiate(bomba2,zgniatacz.transform.position, zgniatacz.transform.rotation);
		}



		OrgSkrypt.SoundChrupp();

		if(RozNr <= 0)
		{
			BedzieBoom = false;
		}
		else
		{
			RozNr--;
		}
		airFriction = 0.98f - kiedyMaly;


		gravityMultiplier = 2f;


	}

	public void SprawdzBlok()
	{
	}


	/// <summary>
	/// Runs every Update and acts only on a mismatch between the flags and the visuals. For
	/// example, Pomniejsz true with malyJa hidden and not Halk swaps to the small body, shrinks the
	/// collider to 0.12×0.18×0.24 and moves zgniatacz to y -0.32; the reverse restores the 0.24
	/// cube and y -0.72.
	/// </summary>
	public void ObslugaLudkow()
	{
		if(Pomniejsz == true && malyJa.activeSelf == false && Halk == false)
		{
			Org.Maly = true;
			kiedyMaly = 0.05f;
			duzyJa.SetActive(false);
			malyJa.SetActive(true);


			// The collider is left alone in grubas or ice form, because those forms set their own
			// larger collider.
			if(grubas == false && kostekLodu == false)
			{
				kol.size = new Vector3(0.12f,0.18f,0.24f);
				zgniatacz.transform.locPosY(-0.3198994f);
				RecalcBounds();
			}


		}
		else if(Pomniejsz == false && malyJa.activeSelf == true)
		{
			duzyJa.SetActive(true);
			malyJa.SetActive(false);
			Org.Maly = false;
			kiedyMaly = 0f;

			if(grubas == false && kostekLodu == false)
			{
				kol.size = new Vector3(0.24f,0.24f,0.24f);
				zgniatacz.transform.locPosY(-0.7198994f);
				RecalcBounds();
			}
		}

		//HALK


		if(Halk == true && HalkJa.activeSelf == false)
		{
			// Entering Halk adds 0.7 to speed and cancels a small state, restoring the normal
			// collider if no other form owns it.
			HalkJa.SetActive(true);
			duzyJa.SetActive(false);
			speed += 0.7f;
			sh2.SetActive(true);

			if(Pomniejsz == true)
			{
				malyJa.SetActive(false);
				Pomniejsz = false;

				if(grubas == false && kostekLodu == false)
				{
					kol.size = new Vector3(0.24f,0.24f,0.24f);
					zgniatacz.transform.locPosY(-0.7198994f);
					RecalcBounds();
				}
			}

			Org.Halk = true;
			Org.Maly = false;
			kiedyMaly = 0f;
		}
		else if(Halk == false && HalkJa.activeSelf == true)
		{
			HalkJa.SetActive(false);
			duzyJa.SetActive(true);
			Org.Halk = false;
			sh2.SetActive(false);
			// Leaving Halk removes the 0.7 that was added on entry.
			speed -= 0.7f;
		}

	}

	public void Rozw()
	{
		// Ignored while paused or while statekSkr is set. Otherwise it starts the Wyskok timeline
		// and issues a single Jump(true).
		if(pauza == false && statekSkr == null){

			JumpWlocie = true;
			rozw = false;
			StartCoroutine(Wyskok());
			Jump(true);

			if(grubas == true)
			{
				RozNr = 2f;
			}

		}
	}

	public void SwipeDol()
	{
		if(statekSkr != null){
			print ("a2");
			statekSkr.Jump();
		}
	}

	public void Update()
	{
		// Edge handling: on the right, x > 1.7 while moving right (lewo) turns the character, and
		// x > 2 when not moving right destroys it. On the left, x < -1.9 while moving left (prawo)
		// turns it, and x < -2.2 destroys it even in the same frame.
		float xPos = trans.position.x;

		if(xPos > 1.7f)
		{
			if(lewo == true)
			{
				prawo = true;
				lewo = false;
			}
			else if(xPos > 2f)
			{
				ZabijMniee();
			}
		}

		if(xPos < -1.9f)
		{
			if(prawo == true)
			{
				prawo = false;
				lewo = true;
			}

			if(xPos < -2.2f)
			{
				ZabijMniee();
			}
		}

		// Publishes the position each frame so other scripts can read it from Org.
		Org.PozYou = transform.position;

		if(pauza == false)
		{
			ObslugaLudkow();



			SprawdzBlok();

			// A new FZgniatacz coroutine starts every frame; those that reach the 0.1 s wait check
			// BedzieBoom again before enabling zgniatacz.
			StartCoroutine(FZgniatacz());
			if(mOnGround == true)
			{
				// Undoes the lower air friction that Wyskok set once the character is grounded.
				airFriction = 0.98f - kiedyMaly;
			}


			if(wLocie == true && mOnGround == true)
			{
				wLocie = false;
				JumpWlocie = false;
				sprite.color = Color.white;
			}

			// Also started every frame; dopBlokada lets only the first call after dopalacz turns
			// on do anything.
			StartCoroutine(DopalaczF());
			SoundWalk();






		}
		else if(pauza == true)
		{
			GetComponent<Rigidbody>().isKinematic = true;

		}

		//WRAKIECIA

		if(WRakiecie == true)
		{
			WRakiecie = false;
			StartCoroutine(RakietaIn());
		}

		if(WRakiecieOut == true)
		{
			WRakiecieOut = false;
			RakietaOut();
		}



	}

	/// <summary>
	/// Jump timeline: at 0 s gravity is 2; at 0.1 s BedzieBoom is set; at 0.2 s the sprite turns
	/// red, gravity becomes 3.5, wLocie is set and airFriction drops to 0.97 minus kiedyMaly.
	/// </summary>
	public IEnumerator Wyskok()
	{
		gravityMultiplier = 2f;
		yield return new WaitForSeconds(0.1f);
		BedzieBoom = true;


		yield return new WaitForSeconds(0.1f);
		sprite.color = Color.red;
		gravityMultiplier = 3.5f;
		wLocie = true;
		airFriction = 0.97f - kiedyMaly;


	}


	/// <summary>
	/// Physics step order: ground state, bottom point, movement mode, jump countdown, side rays,
	/// gravity or lift, and finally friction and clamping, which write the velocity last.
	/// </summary>
	public void FixedUpdate()
	{





		if(pauza == false)
		{


			UpdateGroundInfo();

			GetBottomCenter();


			if(dopalacz == false && frezowanie == false)
			{

				// Move is a coroutine because its hang detection may wait 0.1 s.
				StartCoroutine(Move());
			}
			else if(dopalacz == true && WrakiecieJest == false)
			{
				Move2();
			}
			else if(dopalacz == true && WrakiecieJest == true)
			{
				Move3();
			}



			UpdateJumping();

			NaBoki();



			if(babciaHit == false)
			{
				ApplyGravity();
			}
			else
			{
				BabciaDziala();
			}



			ApplyMovementFriction();
		}



	}


	public void Move2()
	{
		// Steady descent of 6 units per second by transform. It is used while dopalacz is on
		// outside a rocket, when DopalaczF has made the body kinematic.
		trans.Translate(0,-6 * Time.deltaTime,0);
	}


	public void Move3()
	{
		// Rocket flight, run only once RakietaGotowa is set: translates by RocketSpeedH and
		// RocketSpeedV per second and eases the rocket sprites toward angles that follow the
		// motion.
		float stopienR = 0f;

		if(RakietaGotowa == true)
		{
			trans.Translate(RocketSpeedH * Time.deltaTime,RocketSpeedV * Time.deltaTime,0);

			float akcel = 0f;


			if(Input.acceleration.x != 0f)
			{
				akcel = Input.acceleration.x;
			}
			else
			{
				akcel = Input.acceleration.x;
			}

			// Near the left edge H is forced to +10 and near the right edge to -10; between them H
			// is tilt × 12. At exactly -1.8 or 1.5 no branch runs and H keeps its last value.
			if(transform.position.x < -1.8f)
			{
				RocketSpeedH = 10;
			}
			else if(transform.position.x > 1.5f)
			{
				RocketSpeedH = -10;
			}
			else if(transform.position.x > -1.8f && transform.position.x < 1.5f)
			{
				RocketSpeedH = (akcel * 12);
			}



			// Tilt in degrees for the rocket sprite; for example, akcel 0.5 gives H = 6 and
			// stopienR = 40, so while climbing to the right the sprite eases toward 90 - 40 = 50
			// degrees.
			stopienR = Mathf.Abs(akcel * 80);







			// The holder eases to 180 degrees while climbing and to 0 while descending; with V
			// exactly 0 it is left unchanged.
			if(RocketSpeedV > 0)
			{
				if(RakHolderObjTrans.localEulerAngles.z != 180)
				{
					RakHolderObjTrans.localEulerAngles = Vector3.Lerp(RakHolderObjTrans.localEulerAngles, new Vector3(0,0,180),4 * Time.deltaTime);
				}



			}

			else if(RocketSpeedV < 0)
			{
				if(RakHolderObjTrans.localEulerAngles.z != 0)
				{

					RakHolderObjTrans.localEulerAngles = Vector3.Lerp(RakHolderObjTrans.localEulerAngles, new Vector3(0,0,0),4 * Time.deltaTime);
				}
			}

			// A dead zone of ±0.3 on H eases the sprite back to 90 degrees; outside it the tilt
			// goes to opposite sides when climbing and when descending.
			if(RocketSpeedH > -0.3f && RocketSpeedH < 0.3f)
			{


				if(RakietaObjTrans.localEulerAngles.z != 90)
				{
					RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0,0,90),7 * Time.deltaTime);
				}
			}

			else if(RocketSpeedH < -0.3f)
			{
				if(RakietaObjTrans.localEulerAngles.z != 90 + stopienR && RocketSpeedV > 0)
				{
					RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0,0,90 + stopienR),7 * Time.deltaTime);
				}
			}

			else if(RocketSpeedH > 0.3f)
			{
				if(RakietaObjTrans.localEulerAngles.z != 90 - stopienR && RocketSpeedV > 0)
				{
					RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0,0,90 - stopienR),7 * Time.deltaTime);
				}
			}

			if(RocketSpeedH < -0.3f)
			{
				if(RakietaObjTrans.localEulerAngles.z != 90 - stopienR && RocketSpeedV < 0)
				{
					RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0,0,90 - stopienR),7 * Time.deltaTime);
				}
			}
			else if(RocketSpeedH > 0.3f)
			{
				if(RakietaObjTrans.localEulerAngles.z != 90 + stopienR && RocketSpeedV < 0)
				{
					RakietaObjTrans.localEulerAngles = Vector3.Lerp(RakietaObjTrans.localEulerAngles, new Vector3(0,0,90 + stopienR),7 * Time.deltaTime);
				}
			}






		}





	}




	public IEnumerator DopalaczF()
	{
		// On the first call after dopalacz is set, it makes the body kinematic, shakes the camera
		// holder, shows the shield, sets BedzieBoom and slows the camera; after 2 s it hands over
		// to DopOff.
		if(dopalacz == true && dopBlokada == false)
		{
			if(kostekLodu == true)
			{
				OrgSkrypt.WKostceWann = true;
			}


			GetComponent<Rigidbody>().isKinematic = true;
			KamHolder.SendMessage("Shake3");
			Org.Dopalacz = true;


			bombShild.SetActive(true);
			BedzieBoom = true;
			cam.dampHigh = 2;
			dopBlokada = true;

			yield return new WaitForSeconds(2f);


			DopOff();
		}
	}


	public void DopOff()
	{
		// During a rocket ride only the shield is hidden, because the ride's own Out method
		// restores physics and flags.
		if(WrakiecieJest == false)
		{
			GetComponent<Rigidbody>().isKinematic = false;
			dopalacz = false;
			dopBlokada = false;
			cam.dampHigh = 1;
			Org.Dopalacz = false;
		}

		bombShild.SetActive(false);
	}







	public IEnumerator FZgniatacz()
	{
		// Enables zgniatacz 0.1 s after BedzieBoom is seen, but only if BedzieBoom is still set by
		// then.
		if(zgniatacz.activeSelf == false && BedzieBoom == true)
		{


			yield return new WaitForSeconds(0.1f);

			if(BedzieBoom == true)
			{
				zgniatacz.SetActive(true);
			}



		}

		// zgniatacz is switched off whenever the character is not in the air phase started by
		// Wyskok.
		if(zgniatacz.activeSelf == true && wLocie == false)
		{
			zgniatacz.SetActive(false);
		}
	}



	public void NaBoki()
	{

		RaycastHit hit;

		// Side rays reach 60% of the width from the center; with the default width of 0.24 that is
		// 0.144 units each way.
		float bokolce = (mCharacterWidth * 0.6f);

		Vector3 wektorR = trans.TransformDirection(new Vector3(bokolce, 0f, 0f));

		Vector3 wektorL = trans.TransformDirection(new Vector3(-bokolce,0f,0f));



		Debug.DrawRay(trans.position, wektorR,Color.green,bokolce);
		Debug.DrawRay(trans.position, wektorL,Color.blue,bokolce);


		// A right-side hit on any layer other than the listed ones turns the character left. Hits
		// on layer 17 turn it only while small or when zaczeNaDobre is set.
		if (Physics.Raycast(trans.position, new Vector3(1f,0f,0f), out hit ,bokolce) && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.layer != 10 && hit.collider.gameObject.layer != 11 && hit.collider.gameObject.layer != 21 && hit.collider.gameObject.layer != 16 && hit.collider.gameObject.layer != 30)
		{
			if(hit.collider.gameObject.layer != 17 && Pomniejsz == false)
			{
				prawo = true;
				lewo = false;
			}
			else if(Pomniejsz == true || zaczeNaDobre == true)
			{
				prawo = true;
				lewo = false;
			}

			dotykaPrawo = true;
		}
		else {
			dotykaPrawo = false;
		}

		// Mirror of the right-side check: a left hit sets lewo, so Move carries the character to
		// the right.
		if (Physics.Raycast(trans.position, new Vector3(-1f,0f,0f), out hit ,bokolce) && hit.collider.gameObject.layer != 14 && hit.collider.gameObject.layer != 10 && hit.collider.gameObject.layer != 11 && hit.collider.gameObject.layer != 21 && hit.collider.gameObject.layer != 16 && hit.collider.gameObject.layer != 30)
		{
			if(hit.collider.gameObject.layer != 17 && Pomniejsz == false)
			{
				lewo = true;
				prawo = false;
			}
			else if(Pomniejsz == true || zaczeNaDobre == true)
			{
				lewo = true;
				prawo = false;
			}
			dotykaLewo = true;

		}
		else {
			dotykaLewo = false;
		}
	}





	public void ApplyMovementFriction()
	{
		// Worked step: vel (4, -1), ground axis right, mStoppingForce 1 and moveFriction 0.9 give
		// (3.6, -1); air friction 0.98 gives (3.528, -0.98); since 3.528 < speedToStopAt, x
		// becomes 0.
		Vector3 vel = GetComponent<Rigidbody>().velocity;

		if(mOnGround == true && mStoppingForce > 0f)
		{
			Vector3 dirVel = Vector3.Dot(vel, mGroundDirection) * mGroundDirection;
			Vector3 newDirVel = dirVel * Mathf.Lerp(1,moveFriction,mStoppingForce);

			vel -= dirVel;
			vel += newDirVel;
		}



		vel *= airFriction;



		float tempSpeed;
		float maxSpeed;


		// tempSpeed is measured before the cap, so a capped speed is never also zeroed in the same
		// step.
		tempSpeed = Mathf.Abs(vel.x);
		maxSpeed =  maxSpeedWalking;

		if(tempSpeed > maxSpeed)
		{
			vel.x = vel.x * (maxSpeed/tempSpeed);
		}

		if(tempSpeed < speedToStopAt && mStoppingForce == 1)
		{
			vel.x = 0;
		}


		// Velocity is written only for a non-kinematic body, with a floor of -6.5 on the fall
		// speed.
		if(GetComponent<Rigidbody>().isKinematic == false)
		{

			if(vel.y  < -6.5f)
			{
				vel.y = -6.5f;


			}

			GetComponent<Rigidbody>().velocity   = vel;
		}



		// Sets full stopping force for the next step.
		mStoppingForce = 1f;
	}



	public IEnumerator Move()
	{

		Vector3 velek = GetComponent<Rigidbody>().velocity;

		Prekosc = velek.y;

		if(GetComponent<Rigidbody>().isKinematic == false)
		{
			// Hang detection: airborne with vertical speed between -0.108 and 0.1 sets zaczepiony.
			// The first time, a 0.1 s timer starts, and if zaczepiony is still set after it
			// (landing clears it), zaczeNaDobre is set.
			if(velek.y < 0.1f && velek.y > -0.108f && mOnGround == false)
			{
				zaczepiony = true;
				if(naliczanie == false)
				{
					// naliczanie keeps overlapping Move coroutines from starting a second timer;
					// while this instance waits, its own translation below runs 0.1 s late.
					naliczanie = true;
					yield return new WaitForSeconds(0.1f);
					naliczanie = false;
					if(zaczepiony == true)
					{
						zaczeNaDobre = true;
					}
				}
			}

			if(mOnGround == true)
			{
				zaczepiony = false;
				zaczeNaDobre = false;
			}



			// prawo moves the character toward -x and lewo toward +x; when both flags are equal,
			// no translation happens.
			if(lewo == false && prawo == true)
			{
				trans.Translate(-speed * Time.deltaTime,0,0);
				mOnRight = false;

				rand = 0;

			}

			if(lewo == true && prawo == false)
			{
				trans.Translate(speed * Time.deltaTime,0,0);
				mOnRight = true;
				rand = 0;

			}

		}

	}

	public void Jump(bool jump)
	{
		if(jump == true)
		{
			jump = false;
			mJumpPressed = true;
			// A new jump starts only when no jump frames are left. In the air it uses the single
			// double jump if enabled; on the ground it re-arms the double jump and, next to a
			// wall, adds wallJumpVelocity away from the wall.
			if(mJumpFramesLeft == 0 && mInJump == false)
			{
				if(mOnGround == false && mSecondJumpLeft && canDoubleJump)
				{
					mSecondJumpLeft = false;
					mJumpFramesLeft = jumpTimeFrames;
					mInJump = true;
					StartedJump = true;
				}

				if(mOnGround == true)
				{
					mSecondJumpLeft = true;
					mJumpFramesLeft = jumpTimeFrames;
					mInJump = true;
					if(mOnWall)
					{
						if(mWallIsOnRightSide)
						{
							GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity + wallJumpVelocity * Vector3.left;
						}
						else
						{
							GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity + wallJumpVelocity * Vector3.right;
						}
						StartedWallJump = true;
					}
					else
					{
						StartedJump = true;
					}
				}
			}

			// While frames remain, each Jump(true) call overwrites the vertical velocity with
			// jumpVelocity, but never on a kinematic body.
			if(mJumpFramesLeft != 0 && GetComponent<Rigidbody>().isKinematic == false)
			{
				Vector3 vel = GetComponent<Rigidbody>().velocity;
				vel.y = jumpVelocity;
				GetComponent<Rigidbody>().velocity = vel;
			}
		}
	}

	public void UpdateGroundInfo()
	{
		RaycastHit hit;





		// Feet: two rays start 10% of the width left and right of the bottom center, raised 20% of
		// the height, and are cast 0.1 down against maska. With a height of 0.24 they start 0.048
		// up and reach 0.052 below the bottom.
		float groundCheckDist = 0.04f;

		float GroundilocC =  mCharacterHeight * 0.2f;

		float Groundild =  mCharacterWidth * 0.1f;



		Vector3 groundCheckOrgR = getBottomCenter + Vector3.right * Groundild + Vector3.up * GroundilocC;
		Vector3 groundCheckOrgL = getBottomCenter + Vector3.left * Groundild + Vector3.up * GroundilocC;

		Vector3 checkDirection = Vector3.down;


		Debug.DrawRay(groundCheckOrgR, new Vector3(0f, -0.1f,0f) , Color.green,0.01f);
		Debug.DrawRay(groundCheckOrgL, new Vector3(0f, -0.1f,0f) , Color.blue,GroundilocC);

		if(Physics.Raycast(groundCheckOrgR, checkDirection, 0.1f, maska))
		{
			stopa1Kol = true;}
		else
		{
			stopa1Kol = false;
		}

		if(Physics.Raycast(groundCheckOrgL, checkDirection, 0.1f, maska))
		{
			stopa2Kol = true;
		}
		else{
			stopa2Kol = false;
		}



		if(stopa1Kol == true || stopa2Kol == true)
		{
			mOnGround = true;
		}
		else
		{
			mOnGround = false;

		}


		// The ground axis is reset to flat each step.
		mGroundDirection = Vector3.right;

	}

	public void HitGround(Vector3 origin, RaycastHit hit)
	{
		// The tangent (ny, -nx) is the normal turned by 90 degrees. For normal (-0.5, 0.866) the
		// tangent is (0.866, 0.5), a slope of 30 degrees, which is within the 50-degree limit.
		// Ground is accepted only outside the jump window.
		mGroundDirection = new Vector3(hit.normal.y,-hit.normal.x,0);
		float angle = Vector3.Angle(mGroundDirection,new Vector3(mGroundDirection.x,0,0));

		if(angle <= maxGroundWalkingAngle && mJumpFramesLeft <= 0)
		{
			if(mOnGround == false)
			{
				LandedOnGround = true;
			}

			Debug.DrawLine(hit.point + Vector3.up, hit.point, Color.green);
			Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.magenta);
			mOnGround = true;

		}
		else
		{
			Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.grey);
		}
	}






	public  void UpdateJumping()
	{
		// Trace of a single Jump(true) from Rozw: frames are set to 15 and the velocity is set. At
		// the next step mJumpPressed is still true, so frames go to 14. At the step after that the
		// flag is false, so the jump ends with frames at 0.
		if(mJumpPressed == false && mInJump == true)
		{
			mJumpFramesLeft = 0;
			mInJump = false;
		}

		mJumpPressed = false;
		if(mJumpFramesLeft != 0)
			mJumpFramesLeft--;
	}

	public  void ApplyGravity()
	{
		// Extra gravity is added only in the air, on top of the rigidbody's own gravity if
		// useGravity is on.
		if(mOnGround == false)
		{
			GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
			spadam = true;

		}
		else if(mOnGround == true && spadam == true && GetComponent<Rigidbody>().isKinematic == false)
		{
			// The first grounded step after falling calls RigVelY(0) on the rigidbody and resets
			// gravityMultiplier to 3.
			GetComponent<Rigidbody>().RigVelY(0);
			spadam = false;
			gravityMultiplier = 3f;
		}
	}



	public void Dostalem(GameObject enemy)
	{
		// Hit priority: with no protection the character dies. Otherwise grubas is lost first,
		// then a cracked ice form breaks, then fresh ice cracks, and Halk or a boost survive.
		// Every branch except death sends Dostalem back to the enemy.
		if(grubas == false && kostekLodu == false && Halk == false && dopalacz == false)
		{
			ZabijMniee();
		}
		else if(grubas == true)
		{
			grubas = false;
			GrubasOf();
			enemy.gameObject.SendMessage("Dostalem");

		}
		else if(kostekLodu == true && kostekLodu2 == true)
		{
			enemy.gameObject.SendMessage("Dostalem");
			StajeSieLodemOf();
		}
		else if(kostekLodu == true && kostekLodu2 == false)
		{
			// The first hit on ice only swaps to the cracked sprite, spawns cold particles and
			// plays the break sound with pitch between 0.89 and 1.11.
			kostekLodu2 = true;
			kostkaLSpr1.SetActive(false);
			kostkaLSpr2.SetActive(true);

			if(enemy.gameObject != null)
				enemy.gameObject.SendMessage("Dostalem");



			Instantiate(partCold,transform.position,transform.rotation);



			ASource4.GetComponent<AudioSource>().clip = BreakeIce;
			ASource4.GetComponent<AudioSource>().pitch = Random.Range(0.89f,1.11f);
			ASource4.GetComponent<AudioSource>().Play();

		}
		else if(Halk == true)
		{

			if(enemy.gameObject != null)
			{
				enemy.gameObject.SendMessage("Dostalem");
				OrgSkrypt.HalkSzal = true;
			}


		}
		else if(dopalacz == true)
		{
			if(enemy.gameObject != null)
				enemy.gameObject.SendMessage("Dostalem");
		}

	}

	public void ZabijMniee()
	{
		// The zabity guard makes this run once. A placeholder Empty takes over as the camera
		// target and as Org.Duszek, and the previous placeholder is destroyed. Destroy takes
		// effect at the end of the frame, so the lines after it still run.
		if(zabity == false)
		{

			if(OrgSkrypt.Duszek != null)
			{
				StaryE = OrgSkrypt.Duszek;
			}

			GameObject Empty2 = Instantiate(Empty, trans.position,trans.rotation) as GameObject;

			cam.targetTrans = Empty2.transform;
			OrgSkrypt.Duszek = Empty2;
			if(StaryE != null)
			{
				Destroy(StaryE);
			}
			Destroy(gameObject);
			zabity = true;
			Org.zabity = true;
			AsSourceB.GetComponent<AudioSource>().clip = DethSound;
			AsSourceB.GetComponent<AudioSource>().pitch = 1;
			AsSourceB.GetComponent<AudioSource>().Play();


		}

	}

	public void GetBottomCenter()
	{
		// Collider bounds center minus the half height gives the lowest middle point in world
		// space.
		getBottomCenter = GetComponent<Collider>().bounds.center + GetComponent<Collider>().bounds.extents.y * Vector3.down;
	}

	public  void RecalcBounds()
	{
		// Falls back to 0.24 × 0.24 when the collider reports zero width.
		Bounds bounds = GetComponent<Collider>().bounds;
		if(bounds.size.x > 0)
		{
			mCharacterHeight = GetComponent<Collider>().bounds.size.y;
			mCharacterWidth = GetComponent<Collider>().bounds.size.x;
		}
		else
		{
			mCharacterHeight = 0.24f;
			mCharacterWidth = 0.24f;
		}
	}




	public void Grubas()
	{
		// Enlarges the collider to 0.3×0.42 with its center raised 0.11 and lowers speed by 0.7;
		// GrubasOf reverses both.
		grubas = true;
		kol.size = new Vector3(0.3f,0.42f,0.24f);
		kol.center = new Vector3(0f,0.11f,0f);
		RecalcBounds();
		GrubSprite.SetActive(true);
		speed -= 0.7f;
	}

	public  void GrubasOf()
	{
		GrubSprite.SetActive(false);
		kol.size = new Vector3(0.24f,0.24f,0.24f);
		kol.center = new Vector3(0f,0f,0f);
		RecalcBounds();
		// Spawns the discarded GrubDed object with an upward impulse of 0.4 and a spin about Z.
		GameObject Grub = Instantiate(GrubDed, trans.position, trans.rotation) as GameObject;
		Grub.GetComponent<Rigidbody>().AddForce(0f,0.4f,0f,ForceMode.Impulse);
		Grub.GetComponent<Rigidbody>().AddRelativeTorque(0f, 0f, 1f, ForceMode.Impulse);
		speed += 0.7f;
	}

	public void BabciaDziala()
	{
		// While babciaHit is set, this lifts the character 10 units per second in place of
		// gravity.
		trans.Translate(0,10 * Time.deltaTime,0);
	}

	public void StajeSieLodem()
	{

		// The ice form starts only when no ice, Halk, small form or rocket ride is active; it uses
		// the same large collider as grubas, adds 0.7 to speed and ends by itself after 10 s.
		if(kostekLodu == false && Halk == false && Pomniejsz == false && WrakiecieJest == false && WrakiecieJest == false)
		{

			ASource3.GetComponent<AudioSource>().clip = IceChangA;
			ASource3.GetComponent<AudioSource>().pitch = 1;
			ASource3.GetComponent<AudioSource>().Play();

			GetComponent<AudioSource>().clip = IceWalkA;
			GetComponent<AudioSource>().Play();





			kostekLodu = true;
			kostkaLSpr1.SetActive(true);
			ColdParticle.SetActive(true);
			BoxCollider kol = (BoxCollider)gameObject.GetComponent(typeof(BoxCollider));

			kol.size = new Vector3(0.3f,0.42f,0.24f);
			kol.center = new Vector3(0f,0.11f,0f);
			RecalcBounds();
			speed += 0.7f;

			StartCoroutine(StojeSirLodemWylacz());

		}
	}

	public IEnumerator StojeSirLodemWylacz()
	{
		yield return new WaitForSeconds(10f);

		// The timer only ends the ice form if it is still active, so an ice form already broken is
		// not undone twice.
		if(kostekLodu == true)
		{
			StajeSieLodemOf();
		}
	}




	/// <summary>
	/// Restores the walk loop, the default collider and speed (-0.7), hides both ice sprites and
	/// sends Rozbity with the current position to SkrKostka.
	/// </summary>
	public void StajeSieLodemOf()
	{

	
		GetComponent<AudioSource>().clip = WalkAudio;
		GetComponent<AudioSource>().Play();

		kostekLodu = false;
		kostekLodu2 = false;
		BoxCollider kol = (BoxCollider)gameObject.GetComponent(typeof(BoxCollider));
		kol.size = new Vector3(0.24f,0.24f,0.24f);
		kol.center = new Vector3(0f,0f,0f);
		RecalcBounds();
		speed -= 0.7f;
		kostkaLSpr1.SetActive(false);
		kostkaLSpr2.SetActive(false);
		ColdParticle.SetActive(false);
		JumpWlocie = false;
		SkrKostka.SendMessage("Rozbity", trans.position);

		ASource4.GetComponent<AudioSource>().clip = BreakeIce;
		ASource4.GetComponent<AudioSource>().pitch = Random.Range(0.89f,1.11f);
		ASource4.GetComponent<AudioSource>().Play();


	}


	public void PradP()
	{
		// Breaks any ice form. Unless a boost or Halk protects the character, it activates por2
		// with Porazenie1 and kills it 1 s later through YieldPradP2.
		if(kostekLodu == true)
		{
			StajeSieLodemOf();
		}

		if(dopalacz == false)
		{
			if(Halk == false)
			{
				por2.SetActive(true);

				por2.SendMessage("Porazenie1");
				StartCoroutine(YieldPradP2());

			}
		}
	}


	public void PradP2()
	{
		// Same as PradP but sends Porazenie2.
		if(kostekLodu == true)
		{
			StajeSieLodemOf();
		}

		if(dopalacz == false)
		{
			if(Halk == false)
			{
				por2.SetActive(true);

				por2.SendMessage("Porazenie2");
				StartCoroutine(YieldPradP2());

			}
		}
	}

	public IEnumerator YieldPradP2()
	{
		yield return new WaitForSeconds(1f);
		ZabijMniee();
	}



	public void PomniejszIn()
	{
		// Breaks any ice form and, unless boosting, shrinks the character for 15 s. Halk is ended
		// first and the shrink then follows 0.1 s later through PomniejszKurt0.
		if(kostekLodu == true)
		{
			StajeSieLodemOf();
		}

		if(dopalacz == false)
		{
			if(Halk == false)
			{
				por1.SetActive(true);
				por1.SendMessage("Porazenie1");
				Pomniejsz = true;
				StartCoroutine(PomniejszKurt1());

			}

			if(Halk == true)
			{
				HalkOut();
				StartCoroutine(PomniejszKurt0());


			}

		}



	}

	public IEnumerator PomniejszKurt0()
	{
		yield return new WaitForSeconds(0.1f);
		por1.SetActive(true);
		por1.SendMessage("Porazenie1");
		Pomniejsz = true;
		StartCoroutine(PomniejszKurt1());
	}

	public IEnumerator PomniejszKurt1()
	{
		yield return new WaitForSeconds(15);
		PomniejszOut();
	}

	/// <summary>
	/// Only clears the request flag; ObslugaLudkow restores the body on its next Update.
	/// </summary>
	public void PomniejszOut()
	{
		if(Pomniejsz == true)
		{
			Pomniejsz = false;
		}
	}


	public void Mision25()
	{
		// Counts uses across calls; at the fourth one mission 25 is marked done and saved.
		Org.instance.Mision25++;

		if(Org.instance.Mision25 >= 4)
		{

			Achiv.instance.MisjeDoOsiag[25] = true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);

		}
	}


	public  void HalkIn()
	{
		// The mission check runs even when a rocket ride then blocks the Halk form below.
		bool MisjaJuz = false;

		for(int i =0;i <= Achiv.instance.WylosowaneMis.Length-1;i++)
		{
			if(Achiv.instance.WylosowaneMis[i] == 25)
			{
				if(Achiv.instance.MisjeDoOsiag[25] == false)
				{
					if(!MisjaJuz)
					{
						Mision25();
						MisjaJuz = true;
					}
				}
			}
		}


		if(WrakiecieJest == false)
		{
			if(kostekLodu == true)
			{
				StajeSieLodemOf();
			}

			// Halk lasts 15 s through HalkKurtynaOut. With HalkMagnez, MonKolSiz is raised to 1
			// and set back to 0.3 on exit. The spawned particles are parented so they follow the
			// character.
			Halk = true;
			Org.Halk = true;


			if(Org.HalkMagnez == true)
			{
				Org.MonKolSiz = 1;
			}


			GameObject PartikleHalkIn2 = Instantiate(PartikleHalkIn, trans.position,trans.rotation) as GameObject;
			PartikleHalkIn2.transform.parent = gameObject.transform;
			GameObject PartHalkPuff2 = Instantiate(PartHalkPuff, trans.position,trans.rotation) as GameObject;
			PartHalkPuff2.transform.parent = gameObject.transform;
			ASource3.GetComponent<AudioSource>().clip = halkAud1;
			ASource3.GetComponent<AudioSource>().pitch = 1;
			ASource3.GetComponent<AudioSource>().volume = 1;
			ASource3.GetComponent<AudioSource>().Play();
			StartCoroutine(HalkKurtynaOut());
		}


	}

	public IEnumerator  HalkKurtynaOut()
	{
		yield return new WaitForSeconds(15);
		HalkOut();
	}


	public  void HalkOut()
	{
		// Guarded by Halk, so a timer that fires after Halk was already ended does nothing.
		if(Halk == true)
		{
			GameObject PartHalkPuff2 = Instantiate(PartHalkPuff, trans.position,trans.rotation) as GameObject;
			PartHalkPuff2.transform.parent = gameObject.transform;

			if(Org.HalkMagnez == true)
			{
				Org.MonKolSiz = 0.3f;
			}

			ASource4.GetComponent<AudioSource>().clip = haklAudout;
			ASource4.GetComponent<AudioSource>().pitch = 1;
			ASource4.GetComponent<AudioSource>().volume = 1;
			ASource4.GetComponent<AudioSource>().Play();
			Halk = false;
			Org.Halk = false;
		}
	}

	public void TrzepBabci()
	{

		// Drops grubas, then lifts the character for 0.5 s (about 5 units at 10 per second) with
		// the shield shown, and ends with a jump and the Wyskok timeline.
		if(grubas == true)
		{
			grubas = false;
			GrubasOf();
		}
		babciaHit = true;
		bombShild.SetActive(true);
		cam.dampHigh = 3;

		StartCoroutine(BabciaCZekaj(0.5f));
	}


	public IEnumerator BabciaCZekaj(float czas)
	{
		yield return new WaitForSeconds(czas);

		print ("babciaDziala");

		Jump(true);
		cam.dampHigh = 1;
		StartCoroutine(Wyskok());
		bombShild.SetActive(false);
		babciaHit = false;
	}


	public void SoundWalk()
	{

		// Walk volume is 1 on the ground outside slow motion, and 0 in the air or in slow motion.
		// During a rocket ride outside slow motion the volume is left as it is, so the rocket loop
		// stays audible.
		if(mOnGround == true && OrgSkrypt.WSlowMo == false)
		{
			GetComponent<AudioSource>().volume = 1;

		}
		else if((mOnGround == false && WrakiecieJest == false) || OrgSkrypt.WSlowMo == true)
		{
			GetComponent<AudioSource>().volume = 0;
		}
	}

	public void Reset()
	{
		// Unity also calls a method named Reset in the editor when the component is added or
		// reset.
		GetComponent<AudioSource>().clip = WalkAudio;
	}

	public  void ZBabC()
	{
		// With RozNr at 0, the next DetonacjaRozp clears BedzieBoom.
		RozNr = 0;
	}

	//SAUNA --------------------------------------------------------

	public void Odradzanie()
	{

		// Freezes the character (kinematic, movement off, rocket vertical speed 0) while
		// KontLudekObg plays its Odradzanie step; KurtOdr releases it 0.4 s later.
		KontLudekObg.SendMessage("Odradzanie");
		GetComponent<Rigidbody>().isKinematic = true;
		frezowanie = true;

		RocketSpeedV = 0;


		StartCoroutine(KurtOdr());
	}

	public void Odradzanie2()
	{
		// Same freeze without the spawned effects; KurtOdr2 releases it after 0.2 s.
		KontLudekObg.SendMessage("Odradzanie");
		GetComponent<Rigidbody>().isKinematic = true;
		frezowanie = true;

		RocketSpeedV = 0;

		StartCoroutine(KurtOdr2());
	}






	public IEnumerator KurtOdr2()
	{
		yield return new WaitForSeconds(0.2f);

		frezowanie = false;
		GetComponent<Rigidbody>().isKinematic = false;

		ASource4.GetComponent<AudioSource>().clip = SpamAudio;
		ASource4.GetComponent<AudioSource>().pitch = 1;
		ASource4.GetComponent<AudioSource>().Play();
	}



	public IEnumerator KurtOdr()
	{
		// After 0.2 s spawns BombPromi and PartProm at the current position, and after another 0.2
		// s restores physics and movement.
		yield return new WaitForSeconds(0.2f);
		Instantiate(BombPromi,trans.position,trans.rotation);
		Instantiate(PartProm,trans.position,trans.rotation);

		yield return new WaitForSeconds(0.2f);

		frezowanie = false;
		GetComponent<Rigidbody>().isKinematic = false;

		ASource4.GetComponent<AudioSource>().clip = SpamAudio;
		ASource4.GetComponent<AudioSource>().pitch = 1;
		ASource4.GetComponent<AudioSource>().Play();
	}


	public void Mision14()
	{
		// Counts uses across calls; at the third one mission 14 is marked done and saved.
		Org.instance.Mision14++;

		if(Org.instance.Mision14 >= 3)
		{

			Achiv.instance.MisjeDoOsiag[14] = true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);

		}
	}

	public IEnumerator CzopRakietaIn()
	{


		// Alternative rocket ride started from Start: it sets the same ride flags as RakietaIn but
		// with the holder at 0 degrees and the RakCzopObj animation. After 0.6 s the ride is
		// ready, V is tweened from 0 to -3 over 0.5 s and from -3 to -4 over 10 s, and then
		// CzopRakietaOut runs.
		yield return new WaitForSeconds(0.1f);

		if(OrgSkrypt.tut4Byl == 0)
		{
			OrgSkrypt.tut4Byl += 1;
			Save.SaveInt("tut4Byl",OrgSkrypt.tut4Byl);
			OrgObj.SendMessage("OdpTut4");
		}

		ASource3.GetComponent<AudioSource>().clip = MetalRakieta;
		ASource3.GetComponent<AudioSource>().pitch = 1;
		ASource3.GetComponent<AudioSource>().Play();

		RakietaGotowa = false;
		// A trigger collider on a kinematic body lets the ride pass through other colliders
		// without physical response.
		GetComponent<Collider>().isTrigger = true;
		GetComponent<Rigidbody>().isKinematic = true;
		Org.Dopalacz = true;
		RakHolderObjTrans.locRotEulZ(0);

		RakietaObjTrans.locRotEulZ(90);
		RocketSpeedV = 0;
		BedzieBoom = true;
		cam.dampHigh = 3;
		dopBlokada = true;
		WrakiecieJest = true;
		dopalacz = true;
		RakHolderObj.SetActive(true);
		RakietaObj.SetActive(false);
		RakCzopObj.SetActive(true);
		RakCzopObj.GetComponent<Animation>().Play();


		yield return new WaitForSeconds(0.6f);


		RakietaGotowa = true;

		KontLudekObg.SetActive(false);

		// The long loop clip is loaded from Resources for each ride and unloaded again in the
		// ride's Out method.
		RakeitaLopDlugi = (AudioClip) Resources.Load("Rakieta10s", typeof(AudioClip));

		GetComponent<AudioSource>().clip = RakeitaLopDlugi;
		GetComponent<AudioSource>().pitch = 1;
		GetComponent<AudioSource>().volume = 1;
		GetComponent<AudioSource>().Play();

		// iTween calls value1 with each interpolated value and calls DalejCzop1 by name when the
		// tween finishes.
		iTween.ValueTo( gameObject, iTween.Hash( "from",0f, "to",-3f, "time",0.5f,"onupdate","value1","oncomplete","DalejCzop1"));

	}






	public void DalejCzop1()
	{

		iTween.ValueTo(gameObject, iTween.Hash("from",-3,
		                                       "to", -4,
		                                       "time", 10,
		                                       "onupdate","value1",
		                                       "oncomplete","DalejCzop2"));

		KamHolder.SendMessage("Shake3");
	}

	public void DalejCzop2()
	{
		CzopRakietaOut();
	}

	public void CzopRakietaOut()
	{
		// Stops any tween still running on this object before physics and flags are restored. The
		// ride ends with DetonacjaRozp, a bombaMega spawn, particles and a camera shake.
		iTween.Stop(gameObject);

		GetComponent<Collider>().isTrigger = false;
		GetComponent<Rigidbody>().isKinematic = false;

		RakietaGotowa = false;
		dopalacz = false;
		dopBlokada = false;
		cam.dampHigh = 1;
		Org.Dopalacz = false;
		WrakiecieJest = false;

		RakHolderObj.SetActive(false);
		RakCzopObj.SetActive(false);
		KontLudekObg.SetActive(true);
		GetComponent<AudioSource>().clip = WalkAudio;
		DetonacjaRozp();

		iTween.MoveTo(KamHolder0,iTween.Hash("y", 0f,"islocal", true,"easetype", "easeInOutCubic"));




		Instantiate(bombaMega,trans.position,trans.rotation);
		Instantiate(partikleRak, RakHolderObjTrans.position, RakHolderObjTrans.rotation);
		KamHolder.SendMessage("Shake1");


		Resources.UnloadAsset(RakeitaLopDlugi);

	}




	//RAKIETA
	public IEnumerator RakietaIn()
	{
		// Normal rocket ride. After 0.1 s it runs the tutorial and mission checks and enters the
		// ride state; after another 1 s V goes to 6, then through the tween chain 0→8 (0.3 s),
		// 8→-6 (0.7 s), -6→-4 (3 s), -4→-4.5 (5 s) and -4.5→-5.5 (2 s), and Dalej5 ends it with
		// RakietaOut.
		yield return new WaitForSeconds(0.1f);

		if(OrgSkrypt.tut4Byl == 0)
		{
			OrgSkrypt.tut4Byl += 1;
			Save.SaveInt("tut4Byl",OrgSkrypt.tut4Byl);
			OrgObj.SendMessage("OdpTut4");
		}



		bool MisjaJuz = false;
		for(int i =0;i <= Achiv.instance.WylosowaneMis.Length-1;i++)
		{
			if(Achiv.instance.WylosowaneMis[i] == 14)
			{
				if(Achiv.instance.MisjeDoOsiag[14] == false)
				{
					if(!MisjaJuz)
					{
						Mision14();
						MisjaJuz = true;
					}

				}
			}
		}


		ASource4.GetComponent<AudioSource>().clip = MetalRakieta;
		ASource4.GetComponent<AudioSource>().pitch = 1;
		ASource4.GetComponent<AudioSource>().Play();

		RakietaGotowa = false;

		// With the violet rocket, MonKolSiz is raised to 1 for the ride and set back to 0.3 in
		// RakietaOut.
		if(OrgSkrypt.mamRakieteFioletowa == true)
		{
			Org.MonKolSiz = 1;
		}


		GetComponent<Rigidbody>().isKinematic = true;
		GetComponent<Collider>().isTrigger = true;
		Org.Dopalacz = true;
		RakHolderObjTrans.locRotEulZ(180);

		RakietaObjTrans.locRotEulZ(90);
		RocketSpeedV = 0;
		BedzieBoom = true;
		cam.dampHigh = 3;
		dopBlokada = true;
		WrakiecieJest = true;
		dopalacz = true;
		RakHolderObj.SetActive(true);
		RakCzopObj.SetActive(false);
		RakietaObj.SetActive(true);
		RakietaObj.GetComponent<Animation>().Play();


		yield return new WaitForSeconds(1f);


		RakietaGotowa = true;

		KontLudekObg.SetActive(false);

		RocketSpeedV = 6;



		RakeitaLopDlugi = (AudioClip) Resources.Load("Rakieta10s", typeof(AudioClip));

		GetComponent<AudioSource>().clip = RakeitaLopDlugi;
		GetComponent<AudioSource>().pitch = 1;
		GetComponent<AudioSource>().volume = 1;
		GetComponent<AudioSource>().Play();



		iTween.ValueTo( gameObject, iTween.Hash( "from",0f, "to",8, "time",0.3f,"onupdate","value1","oncomplete","Dalej1"));
		// The camera holder moves up to local y 2 during the climb.
		iTween.MoveTo(KamHolder0,iTween.Hash("y", 2f,"islocal", true,"easetype", "easeInOutCubic"));
	}

	public void value1(float x)
	{
		// Target of every ride tween's onupdate: copies the tweened value into the vertical rocket
		// speed.
		RocketSpeedV = x;
	}



	public void Dalej1()
	{
		iTween.ValueTo( gameObject, iTween.Hash("from",8, "to",-6, "time",0.7f,"onupdate","value1","oncomplete","Dalej2"));
		cam.dampHigh = 2;
	}

	public void Dalej2()
	{







		// The ride also sets Org.DomkiZestaw, here to 2 and later to 3 in Dalej3.
		Org.DomkiZestaw = 2;

		iTween.ValueTo( gameObject, iTween.Hash("from",-6, "to",-4, "time",3,"onupdate","value1","oncomplete","Dalej3"));

		// Cancels the earlier camera holder tween so the move down to y -2 is not mixed with it.
		iTween.Stop(KamHolder0);

		iTween.MoveTo(KamHolder0,iTween.Hash("y",-2, "islocal", true,"easetype", "easeInOutCubic"));

		// odlGPow is 5.5 during the ride and is set back to 5 by RakietaOut.
		OrgSkrypt.odlGPow = 5.5f;
	}

	public IEnumerator Dalej3()
	{
		iTween.ValueTo( gameObject, iTween.Hash("from",-4, "to",-4.5f, "time",5,"onupdate","value1","oncomplete","Dalej4"));

		yield return new WaitForSeconds(3f);
		Org.DomkiZestaw = 3;

	}

	public void Dalej4()
	{

		iTween.ValueTo( gameObject, iTween.Hash("from",-4.5f, "to",-5.5f, "time",2,"onupdate","value1","oncomplete","Dalej5"));


		// The final tween segment swaps to the short rocket loop.
		GetComponent<AudioSource>().clip = RakietaLoop;
		GetComponent<AudioSource>().pitch = 1;
		GetComponent<AudioSource>().volume = 1;
		GetComponent<AudioSource>().Play();
	}

	public void Dalej5()
	{
		RakietaOut();
	}


	public void RakietaOut()
	{
		// Same exit as CzopRakietaOut, plus the violet rocket reset, the odlGPow reset and an
		// extra CzastkiRakiet spawn.
		if(OrgSkrypt.mamRakieteFioletowa == true)
		{
			Org.MonKolSiz = 0.3f;
		}
		iTween.Stop(gameObject);
		OrgSkrypt.odlGPow = 5;

		GetComponent<Collider>().isTrigger = false;
		GetComponent<Rigidbody>().isKinematic = false;

		RakietaGotowa = false;
		dopalacz = false;
		dopBlokada = false;
		cam.dampHigh = 1;
		Org.Dopalacz = false;
		WrakiecieJest = false;

		RakHolderObj.SetActive(false);
		KontLudekObg.SetActive(true);
		GetComponent<AudioSource>().clip = WalkAudio;
		DetonacjaRozp();

		iTween.MoveTo(KamHolder0,iTween.Hash("y", 0f,"islocal", true,"easetype", "easeInOutCubic"));




		Instantiate(bombaMega,trans.position,trans.rotation);
		Instantiate(partikleRak, RakHolderObjTrans.position, RakHolderObjTrans.rotation);
		Instantiate(CzastkiRakiet, RakHolderObjTrans.position, RakHolderObjTrans.rotation);
		KamHolder.SendMessage("Shake1");


		Resources.UnloadAsset(RakeitaLopDlugi);

	}


	public void R()
	{
		// Start a normal ride unless one is running. R and RF differ only in the value written to
		// rakietaS.Rakieta2.
		if(WrakiecieJest == false)
		{
			StartCoroutine(RakietaIn());
			rakietaS.Rakieta2 = false;
		}
	}

	public void RF()
	{
		if(WrakiecieJest == false)
		{
			StartCoroutine(RakietaIn());
			rakietaS.Rakieta2 = true;
		}
	}



	public void Mg()
	{
		// Ignored while the magnet is active. MagnezIn sets the flags after a 0.1 s wait and keeps
		// the magnet for 16 s before MagnezOut.
		if(mamMagnez == false)
		{


			StartCoroutine(MagnezIn());
		}
	}




	public IEnumerator MagnezIn()
	{
		yield return new WaitForSeconds(0.1f);

		GameObject PartMaknIn2;

		Org.MamMagnez = true;
		mamMagnez = true;
		magnezoSpr.SetActive(true);



		GetComponent<AudioSource>().clip = MagnPickUp;
		GetComponent<AudioSource>().pitch = 1;
		GetComponent<AudioSource>().volume = 1;
		GetComponent<AudioSource>().Play();



		PartMaknIn2 = Instantiate(PartMaknIn, trans.position,trans.rotation) as GameObject;
		PartMaknIn2.transform.parent = gameObject.transform;
		yield return new WaitForSeconds(16);

		MagnezOut();
	}
	public void MagnezOut()
	{
		GameObject PartMaknOut2;

		Org.MamMagnez = false;
		mamMagnez = false;

		magnezoSpr.SetActive(false);

		ASource4.GetComponent<AudioSource>().clip = MagnPickOut;
		ASource4.GetComponent<AudioSource>().pitch = 1;
		ASource4.GetComponent<AudioSource>().volume = 1;
		ASource4.GetComponent<AudioSource>().Play();

		PartMaknOut2 = Instantiate(PartMaknOut, trans.position,trans.rotation) as GameObject;
		PartMaknOut2.transform.parent = gameObject.transform;

	}





	public void OnTriggerEnter(Collider other)
	{
		// Layer 11 outside a rocket turns on the boost and sends WWannie with this object. Layer
		// 30 reacts only while grounded and sends ZabijMnie to the other object.
		if (other.gameObject.layer == 11 && WrakiecieJest == false)
		{
			dopalacz = true;

			other.gameObject.SendMessage("WWannie",gameObject);
		}
		else if (other.gameObject.layer == 30 && mOnGround == true)
		{
			other.gameObject.SendMessage("ZabijMnie");
		}

	}

	public void Plyn(float x)
	{
		// Cycles the clip index 0→1→2→0, plays that clip, stores x, levels NurekKont2 if present,
		// and restarts Nurek_Plywa2 with Nurek_Plywa1 queued after it.
		if(idPlyw <= 1)
		{
			idPlyw += 1;
		}
		else
		{
			idPlyw = 0;
		}

		Org.Asource1.GetComponent<AudioSource>().clip = AudioPlywak[idPlyw];
		Org.Asource1.GetComponent<AudioSource>().Play();



		newWektor = x;

		if(NurekKont2 != null)
		{
			NurekKont2.LocRotZ(0f);
		}


		Nura = true;
		NurekAnim.Play("Nurek_Plywa2");
		NurekAnim.Rewind("Nurek_Plywa2");
		NurekAnim.PlayQueued("Nurek_Plywa1");
	}

	public void WylPlywaka()
	{
		// Leaves swim mode: the WWodzie loop ends on its next frame, the walking visuals and
		// zgniatacz return, and the fall restarts with gravity 2.
		JestemWWodzie = false;
		KontLudekObg.SetActive(true);
		Nurek.SetActive(false);
		GetComponent<Rigidbody>().RigVelY(0f);
		gravityMultiplier = 2;
		zgniatacz.SetActive(true);

	}





	public IEnumerator WWodzie()
	{
		bool flot = false;
		JestemWWodzie =  true;
		((You)((GameObject)gameObject).GetComponent(typeof(You))).enabled = false;
		GetComponent<Rigidbody>().useGravity = true;
		PozWody = trans.position.y;

		float wekt = 8f;


		while(JestemWWodzie)
		{


			Org.PozYou = transform.position;
			// Buoyancy as a spring: below the surface the upward acceleration is 8 × depth, so 0.5
			// units down gives 4 units/s². While paused, velocity is zeroed instead.
			float wekt2 = PozWody - trans.position.y;

			if(trans.position.y < PozWody && Org.Pauza == false)
			{
				GetComponent<Rigidbody>().AddForce(new Vector3(0,wekt2 * wekt,0), ForceMode.Acceleration);
			}

			if(Org.Pauza == true)
			{
				GetComponent<Rigidbody>().velocity = Vector3.zero;
			}


			// Once the body first rises above the surface, flot stays true and velocity is cut by
			// 1% every frame from then on.
			if(wekt2 < 0 || flot == true)
			{
				flot = true;
				GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity * 0.99f;
			}

			yield return null;
		}
	}


}
