/*
 * Runs a side-scrolling player character. Update keeps it inside a narrow horizontal band, flips
 * its walking direction, swaps visuals and starts short coroutines. FixedUpdate runs the physics
 * steps in a fixed order: ground rays, horizontal movement (walking, a straight drop or rocket
 * steering), the jump frame countdown, side rays, gravity and friction. Public methods switch the
 * power-up states (grubas, kostekLodu, Halk, Pomniejsz, magnet, rocket); each changes sprites,
 * collider size or speed and is undone by a timer coroutine, a hit or an iTween callback chain.
 * Much of this state is also written into static fields on Org.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class You : MonoBehaviour
{
	
	/// <summary>
	/// Scale on Physics.gravity that ApplyGravity applies while airborne. Wyskok raises it to 2 and
	/// then 3.5, landing sets it to 3, and DetonacjaRozp and WylPlywaka set it to 2.
	/// </summary>
	public float gravityMultiplier = 1f;
	/// <summary>
	/// Set by ZabijMniee on its first run, so any later death call does nothing.
	/// </summary>
	public bool zabity=false;
	public float speed = 2f;
	/// <summary>
	/// Number of physics steps a started jump may last; UpdateJumping counts mJumpFramesLeft down
	/// from this value.
	/// </summary>
	public int jumpTimeFrames = 15;
	/// <summary>
	/// Vertical velocity that Jump writes while jump frames remain.
	/// </summary>
	public float jumpVelocity = 1;
	public bool mInJump = false;
	/// <summary>
	/// Jump frames still left. Jump starts a new jump only when this is 0 and mInJump is false.
	/// </summary>
	public float mJumpFramesLeft = 0;
	public bool test = false;
	/// <summary>
	/// Recomputed every physics step by UpdateGroundInfo from two downward foot rays.
	/// </summary>
	public bool mOnGround = false;
	/// <summary>
	/// Unit tangent along the ground, used by ApplyMovementFriction to project velocity.
	/// UpdateGroundInfo resets it to right every step; HitGround derives it from a hit normal.
	/// </summary>
	public Vector3 mGroundDirection = Vector3.right;
	/// <summary>
	/// Factor that the ground-parallel velocity is lerped toward, weighted by mStoppingForce; 1
	/// means no loss.
	/// </summary>
	public float moveFriction = 0.9f;
	/// <summary>
	/// Multiplier on the whole velocity every physics step. On the ground Update holds it at 0.98
	/// minus kiedyMaly, and Wyskok lowers it to 0.97 minus kiedyMaly.
	/// </summary>
	public float airFriction = 0.98f;
	public float accelerationWalking = 35;
	public float accelerationSprinting = 60;
	/// <summary>
	/// Upper limit on the absolute x velocity in ApplyMovementFriction; the sign is kept.
	/// </summary>
	public float maxSpeedWalking = 15;
	public float maxSpeedSprinting = 20;
	/// <summary>
	/// Horizontal rigidbody speed below which ApplyMovementFriction zeroes x once mStoppingForce is
	/// 1.
	/// </summary>
	public float speedToStopAt = 5;
	/// <summary>
	/// Steepest slope, in degrees, that HitGround accepts as ground.
	/// </summary>
	private float maxGroundWalkingAngle = 50;
	
	/// <summary>
	/// Weight of the ground friction in ApplyMovementFriction, which sets it back to 1 at the end
	/// of every call.
	/// </summary>
	public float mStoppingForce = 0;
	/// <summary>
	/// Collider bounds size, filled in by RecalcBounds; the foot and side rays take their offsets
	/// and lengths from it.
	/// </summary>
	public float mCharacterHeight;
	public float mCharacterWidth;
	/// <summary>
	/// World point at the bottom middle of the collider. FixedUpdate calls UpdateGroundInfo before
	/// GetBottomCenter, so the foot rays start from the value of the previous step.
	/// </summary>
	public Vector3 getBottomCenter;
	
	public bool mOnRight=false;
	/// <summary>
	/// Direction flags read by Move: prawo alone moves along negative local x, lewo alone along
	/// positive. NaBoki and the edge checks in Update switch them over.
	/// </summary>
	public bool lewo =false;
	public bool prawo =false;
	
	public int rand =0;
	public GameObject bomba;
	public GameObject bomba2;
	public GameObject bombaMega;
	public bool widoczny =false;
	
	public bool LandedOnGround;
	public float rand2;
	public Transform trans;
	public bool StartedWallJump=false;
	public bool StartedJump=false;
	/// <summary>
	/// When a ground jump starts with this set, Jump adds wallJumpVelocity pointing away from the
	/// side given by mWallIsOnRightSide.
	/// </summary>
	public bool mOnWall=false;
	public float mWallStickynessLeft;
	public bool mWallIsOnRightSide =false;
	public float wallJumpVelocity =15;
	public bool mJumpPressed=false;
	public bool canDoubleJump=false;
	/// <summary>
	/// Refilled by every ground jump and used up by one airborne jump when canDoubleJump is set.
	/// </summary>
	public bool mSecondJumpLeft=true;
	public bool rozw =false;
	/// <summary>
	/// Layers that the foot rays in UpdateGroundInfo test against.
	/// </summary>
	public LayerMask maska;
	/// <summary>
	/// While true, FZgniatacz shows zgniatacz 0.1 s later. DetonacjaRozp clears it once RozNr has
	/// run down to 0.
	/// </summary>
	public bool BedzieBoom=false;
	public GameObject zgniatacz;
	public GameObject zgniatacz2;
	/// <summary>
	/// Set by Wyskok during the drop. A landing clears it, and FZgniatacz hides zgniatacz while it
	/// is false.
	/// </summary>
	public bool wLocie =false;
	public bool JumpWlocie=false;
	public bool bylaDet=false;
	/// <summary>
	/// Makes FixedUpdate call Move2 or Move3 instead of Move, and makes DopalaczF start a timed
	/// boost.
	/// </summary>
	public bool dopalacz=false;
	public bool kostekLodu=false;
	public bool kostekLodu2=false;
	/// <summary>
	/// Keeps DopalaczF, which Update starts every frame, from starting the boost again while one is
	/// running.
	/// </summary>
	public bool dopBlokada=false;
	public bool detonuj1=false;
	public tk2dSprite sprite;
	public SmoothFollow cam;//kamera
	public GameObject bombShild;
	public GameObject OrgObj;
	public Org OrgSkrypt;
	public GameObject KamHolder;
	public bool grubas=false;
	public GameObject GrubSprite;
	public GameObject GrubDed;
	/// <summary>
	/// Number of extra DetonacjaRozp calls that leave BedzieBoom set; Rozw sets it to 2 when grubas
	/// is on.
	/// </summary>
	public float RozNr=0;
	public bool babciaHit=false;
	public bool sprawdzBlok=false;
	public bool blok=false;
	public GameObject empty;
	public bool dotykaLewo=false;
	public bool dotykaPrawo=false;
	public GameObject kostkaLSpr1;
	public GameObject kostkaLSpr2;
	public GameObject SkrKostka;
	public GameObject partCold;
	public GameObject ColdParticle;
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
	public int idHAudi;
	public AudioClip DethSound;
	public GameObject ASource3;
	public GameObject ASource4;
	public GameObject AsSourceB;
	public GameObject Empty;
	public GameObject duzyJa;
	public GameObject malyJa;
	public GameObject HalkJa;
	public bool Halk=false;
	public bool Pomniejsz=false;
	public GameObject sh2;
	public GameObject por1;
	public GameObject por2;
	public bool pauza = false;
	/// <summary>
	/// 0.05 while small and 0 otherwise. It is taken off airFriction, so a small character keeps
	/// 0.93 instead of 0.98 of its velocity each step.
	/// </summary>
	public float kiedyMaly;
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
	/// <summary>
	/// While true, FixedUpdate skips Move. Unless dopalacz is also set, no movement method runs at
	/// all.
	/// </summary>
	public bool frezowanie=false;
	public GameObject KontLudekObg;
	public AudioClip SpamAudio;
	public bool zaczeNaDobre=false;
	/// <summary>
	/// Move sets this when the character is airborne with almost no vertical speed. If it is still
	/// set 0.1 s later, zaczeNaDobre becomes true; a landing clears both.
	/// </summary>
	public bool zaczepiony=false;
	public bool naliczanie=false;
	public bool spadam=false;
	public bool stopa1Kol;
	public bool stopa2Kol;
	public GameObject magnezoSpr;
	public bool mamMagnez=false;
	/// <summary>
	/// True for the whole rocket sequence. It selects Move3 and blocks R, RF, HalkIn, StajeSieLodem
	/// and the trigger boost.
	/// </summary>
	public bool WrakiecieJest;
	/// <summary>
	/// One-shot requests that Update reads, clears and acts on: WRakiecie starts RakietaIn and
	/// WRakiecieOut calls RakietaOut.
	/// </summary>
	public bool WRakiecie=false;
	public bool WRakiecieOut=false;
	public GameObject RakietaObj;
	public GameObject RakHolderObj;
	public Transform RakHolderObjTrans;
	public Transform RakietaObjTrans;
	public MyRakiet rakietaS;
	/// <summary>
	/// Move3 moves the rocket only while this is true; it is set after the launch animation delay.
	/// </summary>
	public bool RakietaGotowa=false;
	/// <summary>
	/// Rocket speeds in units per second. Move3 sets H from the tilt; V is driven by the iTween
	/// chain through value1.
	/// </summary>
	public float RocketSpeedH =0;
	public float RocketSpeedV=0;
	public GameObject KamHolder0;
	public GameObject CzastkiRakiet;
	public GameObject partikleRak;
	public GameObject RakCzopObj;
	public bool DopalCzop=false;
	public GameObject PartMaknIn;
	public GameObject PartMaknOut;
	public GameObject tecza;
	public GameObject paczki;
	public GameObject PartikleHalkIn;
	public GameObject PartHalkPuff;
	public GameObject KulkaObj;
	public kulka KulkaSkr;
	public float RecalcBoundsF;
	public GameObject BombPromi;
	public GameObject PartProm;
	public float Prekosc;
	/// <summary>
	/// Loop condition of the WWodzie coroutine; WylPlywaka clears it.
	/// </summary>
	public bool JestemWWodzie = false;
	/// <summary>
	/// Surface height, taken from the position when WWodzie starts; the buoyancy force scales with
	/// the depth below it.
	/// </summary>
	public float PozWody;
	public GameObject Nurek;
	public Animation NurekAnim;
	public bool Nura=false;
	public bool NuraG=false;
	public Transform NurekKont2;
	public Transform NurekKont;
	public Transform CelNur;
	
	public float newWektor=0;
	public AudioClip[] AudioPlywak;
	/// <summary>
	/// Index into AudioPlywak that Plyn cycles through 1, 2, 0, so the array needs at least three
	/// clips.
	/// </summary>
	public int idPlyw=0;
	/// <summary>
	/// While non-null, Rozw does nothing and SwipeDol passes the jump on to this object.
	/// </summary>
	public statek statekSkr;
	
	public virtual void Start ()
	{				
		// A local that is always true, used as the comparison value in the checks below.
		bool on=true;
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);
		
		// The walking clip plays all the time; SoundWalk only changes its volume.
		GetComponent<AudioSource> ().clip=WalkAudio;
		GetComponent<AudioSource> ().Play();
		
		OrgObj =GameObject.Find("Org");
		OrgSkrypt=(Org)OrgObj.GetComponent(typeof(Org));
		KamHolder=GameObject.Find("kKmm");
		
		bombShild.SetActive(false);
		trans = gameObject.transform;
		// Fills mCharacterHeight and mCharacterWidth before the first FixedUpdate casts rays with
		// them.
		RecalcBounds();
		KamHolder0=GameObject.Find("kamHolder00");
		cam=(SmoothFollow)GameObject.Find("camHolder").GetComponent(typeof(SmoothFollow));
		SkrKostka=GameObject.Find("skrCos_Lod");
		ASource3=GameObject.Find("ASource1");
		ASource4=GameObject.Find("ASource4");
		AsSourceB=GameObject.Find("ASource5_bonusy");
		kol=(BoxCollider)gameObject.GetComponent(typeof(BoxCollider));
		// Clears the magnet, Halk and small flags on Org, which may still hold values from before
		// this character was created.
		Org.MamMagnez=false;
		mamMagnez=false;
		OrgSkrypt.magPomocniczy=true;
		Org.Halk=false;
		Org.Maly=false;
		OrgSkrypt.odlGPow=5;
		OrgSkrypt.YouSkr=(You)gameObject.GetComponent(typeof(You));
		// Needs OrgSkrypt, so it has to run after the lookup above.
		WybrGlowy();
		
		iTween.MoveTo(KamHolder0, iTween.Hash("y",0,"islocal",true,"easetype", "easeInOutCubic"));
		dopalacz=false;
		// Starts in rocket mode when Org asks for it. The mission check runs first, then
		// CzopRakietaIn, and the request on Org is cleared so it is used once.
		if(OrgSkrypt.DopalaczCzop==on)
		{
			bool zrobiony=false;
			
			// zrobiony makes sure Mision6 runs at most once, even if 6 appears more than once in
			// WylosowaneMis.
			for (int i=0; i<Achiv.instance.WylosowaneMis.Length; i++)
			{
				if(Achiv.instance.WylosowaneMis[i]==6 && Achiv.instance.MisjeDoOsiag[6]==false && zrobiony==false)
				{
					zrobiony=true;
					Mision6();
				}
			}
			DopalCzop=true;
			OrgSkrypt.DopalaczCzop=false;
			StartCoroutine(CzopRakietaIn());				
		}
		else
			DopalCzop=false;
		
		if(Org.TeczaOn==on)
		{
			tecza.SetActive(true);
			Org.instance.MamTecze = true;
		}
		
		if(Org.PaczekOn==on)
		{
			paczki.SetActive(true);
			Org.PaczekOn=false;
			Org.instance.MamPaczka = true;
			print("paczkiOn"+Org.PaczekOn);
		}
		
		// Casino start, skipped in water: the box collider is turned off and KulkaObj shown. The
		// rigidbody's own gravity and drag take over, with only Z movement and X/Y rotation
		// frozen, and the character starts falling at 6 units/s.
		if(Org.wKasynie==on && !Org.instance.Wwodzie)
		{
			gameObject.GetComponent<BoxCollider>().enabled = false;
			KulkaObj.SetActive(true);
			Org.wKasynie=true;
			GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
			GetComponent<Rigidbody>().useGravity=true;
			GetComponent<Rigidbody>().angularDrag=1;
			GetComponent<Rigidbody>().drag=2;
			KontLudekObg.SetActive(false);
			iTween.MoveTo(KamHolder0, iTween.Hash("y",1.5f,"islocal",true,"time",2,"easetype", "easeInOutCubic"));
			Vector3 predkosc=GetComponent<Rigidbody>().velocity;
			predkosc.x=0;
			predkosc.y=-6;
			GetComponent<Rigidbody>().velocity=predkosc;
		}
		// First-run tutorial. The counter is raised and saved so this branch runs once; the second
		// tutorial message follows 3 s later.
		if(OrgSkrypt.tut1Byl==0)
		{
			OrgSkrypt.tut1Byl=OrgSkrypt.tut1Byl+1;
			Save.SaveInt("tut1Byl",OrgSkrypt.tut1Byl);
			OrgObj.SendMessage("OdpTut1");
			StartCoroutine(Tut2());
		}
		// Water start: hands this object, its You component and its transform to the pool script,
		// calls Przekaz, and stops the walking audio.
		if(OrgSkrypt.Wwodzie==on && JestemWWodzie==false)
		{
			Org.instance.BasenWodaSkr.Player=gameObject;
			Org.instance.BasenWodaSkr.YouS=(You)gameObject.GetComponent(typeof(You));
			Org.instance.BasenWodaSkr.PlayerTrans=gameObject.transform;
			Org.instance.BasenWodaSkr.Przekaz();
			print("dziala1");
			GetComponent<AudioSource>().Stop();
		}
		
	}
	
	public virtual void Mision6()
	{
		// Marks mission 6 as done and saves the whole flag array.
		Achiv.instance.MisjeDoOsiag[6]=true;
		Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
	}
	
	public virtual IEnumerator Tut2()
	{
		// Sends the second tutorial message 3 s after the first.
		yield return new WaitForSeconds(3);
		OrgObj.SendMessage("OdpTut2");
	}
	
	public virtual void WybrGlowy()
	{
		bool tk=true;
		if(OrgSkrypt.Glowa_Standard==tk)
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
		else if(OrgSkrypt.Glowa_Afro==tk)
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
		else if(OrgSkrypt.Glowa_Punk==tk)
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
		else if(OrgSkrypt.Glowa_Zajac==tk)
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
		else if(OrgSkrypt.Glowa_Kot==tk)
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
		else if(OrgSkrypt.Glowa_6==tk)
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
		else if(OrgSkrypt.Glowa_7==tk)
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
		else if(OrgSkrypt.Glowa_8==tk)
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
		else if(OrgSkrypt.Glowa_9==tk)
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
		else if(OrgSkrypt.Glowa_10==tk)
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
	
	public virtual void DetonacjaRozp()
	{
		bool tk=true;
		if(!kostekLodu)
			Org.BomZiem(this.zgniatacz.transform.position,this.zgniatacz.transform.rotation);
		else if(kostekLodu==tk)
			Instantiate (bomba2, this.zgniatacz.transform.position, this.zgniatacz.transform.rotation);
		OrgSkrypt.SoundChrupp();
		
		// Counts down the extra uses. With RozNr = 2 the first two calls lower it to 1 and then 0,
		// and only the third call clears BedzieBoom.
		if(RozNr>0)
			RozNr-=1;
		else
			BedzieBoom=false;
		
		// Sets air friction and gravity back to the values used after a landing.
		airFriction =  0.98f-kiedyMaly;
		gravityMultiplier = 2;
	}
	
	public virtual void SprawdzBlok()
	{
	}
	
	public virtual void ObslugaLudkow()
	{
		bool tk=true;
		if(Pomniejsz==tk && malyJa.activeSelf==false && Halk==false)
		{
			Org.Maly=true;
			kiedyMaly=0.05f;
			duzyJa.SetActive(false);
			malyJa.SetActive(true);
			if(grubas==false && kostekLodu==false)
			{
				kol.size = new Vector3(0.12f, 0.18f, 0.24f);
				Vector3 pozZgniatacza=zgniatacz.transform.localPosition;
				pozZgniatacza.y=-0.3198994f;
				zgniatacz.transform.localPosition=pozZgniatacza;
				RecalcBounds();	
			}
		}
		
		else if(Pomniejsz==false && malyJa.activeSelf==tk)
		{
			duzyJa.SetActive(true);
			malyJa.SetActive(false);
			Org.Maly=false;
			kiedyMaly=0;
			if(grubas==false && kostekLodu==false)
			{
				// Back to the 0.24 cube collider, with zgniatacz at y = -0.72.
				kol.size = new Vector3(0.24f, 0.24f, 0.24f);
				Vector3 pozZgniatacza=zgniatacz.transform.localPosition;
				pozZgniatacza.y=-0.7198994f;
				zgniatacz.transform.localPosition=pozZgniatacza;
				RecalcBounds();
			}
		}
		
		// Entering Halk adds 0.7 to speed and cancels a running shrink; leaving Halk takes the 0.7
		// back. A shrink cannot start while Halk is on, because of the Halk check above.
		if(Halk==tk && HalkJa.activeSelf==false)
		{
			HalkJa.SetActive(true);
			duzyJa.SetActive(false);
			speed+=0.7f;
			sh2.SetActive(true);
			if(Pomniejsz==tk)
			{
				malyJa.SetActive(false);
				Pomniejsz=false;
				if(grubas==false && kostekLodu==false)
				{
					kol.size = new Vector3(0.24f, 0.24f, 0.24f);
					Vector3 pozZgniatacza=zgniatacz.transform.localPosition;
					pozZgniatacza.y=-0.7198994f;
					zgniatacz.transform.localPosition=pozZgniatacza;
					RecalcBounds();
				}
			}
			Org.Halk=true;
			Org.Maly=false;
			kiedyMaly=0;
		}
		else if(Halk==false && HalkJa.activeSelf==tk)
		{
			HalkJa.SetActive(false);
			duzyJa.SetActive(true);
			Org.Halk=false;
			sh2.SetActive(false);
			speed-=0.7f;
		}
	}
	
	
	public virtual void Rozw()
	{
		
		bool tk=true;				
		if(pauza==false && statekSkr==null)
		{
			JumpWlocie=true;
			rozw=false;
			StartCoroutine(Wyskok());	
			Jump(true);				
			if(grubas==tk)
			{
				RozNr=2;
			}
		}		
	}
	
	public virtual void SwipeDol()
	{
		if(statekSkr!=null)
		{
			print("a2");
			statekSkr.Jump();
		}
	}
	
	public virtual void Update ()
	{
		bool tk=true;
		// Horizontal band check. Past 1.7 while lewo is set, the direction flips; past 2 without
		// lewo, the character dies. On the left, below -1.9 flips prawo to lewo, and below -2.2
		// kills even when the flip happened in the same frame. For example, at x = 2.1 with lewo
		// set, the flip runs instead of the death.
		float locScre=trans.position.x;
		if(locScre>1.7f)
		{
			if(lewo==tk )
			{
				prawo=true;
				lewo=false;
			}
			else if(locScre>2)
			{
				ZabijMniee();
			}
			
		}
		
		if(locScre<-1.9f)
		{			
			if(prawo==tk)
			{
				prawo=false;
				lewo=true;
			}
			if(locScre<-2.2f)
			{
				ZabijMniee();
			}
			
		}
		
		// Publishes the position so Org can read it.
		Org.PozYou=trans.position;
		
		if(pauza==false)
		{
			ObslugaLudkow();
			SprawdzBlok();
			
			// Started as a coroutine every frame. It returns at once unless its show or hide
			// condition holds.
			StartCoroutine(FZgniatacz());
			
			// Holds air friction at the ground value while standing, which undoes the lower value
			// Wyskok sets.
			if(mOnGround==tk)
				airFriction=0.98f-kiedyMaly;
			
			// A landing after a Wyskok drop ends the drop state and clears the red tint.
			if(wLocie==tk && mOnGround==tk)
			{
				wLocie=false;
				JumpWlocie=false;
				sprite.color=Color.white;
			}
			StartCoroutine(DopalaczF());
			SoundWalk();
		}
		else if(pauza==tk)
		{
			// While paused the rigidbody is kinematic; this method never sets it back.
			GetComponent<Rigidbody>().isKinematic=true;
		}
		
		
		
		
		// Each flag is cleared before its action runs, so every request runs once.
		if(WRakiecie==tk)
		{
			WRakiecie=false;
			
			StartCoroutine(RakietaIn());
		}
		
		if(WRakiecieOut==tk)
		{
			WRakiecieOut=false;
			
			RakietaOut();
		}
		
	}
	
	
	public virtual IEnumerator Wyskok()
	{
		
		gravityMultiplier = 2;
		
		yield return new WaitForSeconds(0.1f);
		
		BedzieBoom=true;
		
		yield return new WaitForSeconds(0.1f);
		
		sprite.color=Color.red;
		
		gravityMultiplier = 3.5f;
		
		wLocie=true;
		airFriction=0.97f-kiedyMaly;
		
	}
	
	public virtual void FixedUpdate()
	{
		bool tk=true;
		
		if(pauza==false)
		{
			// Updates state
			UpdateGroundInfo();		
			GetBottomCenter();	
			
			// Movement
			if(dopalacz==false && frezowanie==false)
				StartCoroutine(Move());
			else
				if(dopalacz==tk && WrakiecieJest==false)
				Move2();
			else
				if(dopalacz==tk && WrakiecieJest==tk)
				Move3();
			
			UpdateJumping ();
			
			NaBoki();	
			
			// babciaHit replaces gravity with a steady upward translate for its 0.5 s window.
			if(babciaHit==false)
				ApplyGravity();	
			else
				BabciaDziala();	
			
			ApplyMovementFriction();
		}
	}
	
	public virtual void Move2()
	{
		trans.Translate(0, -6 * Time.deltaTime, 0);
	}
	
	public virtual void Move3()
	{
		bool tk=true;
		if(RakietaGotowa==tk)
		{
			trans.Translate(RocketSpeedH * Time.deltaTime, RocketSpeedV * Time.deltaTime, 0);
			float accelerometer=Input.acceleration.x;
			if(trans.position.x<-1.8f)
				RocketSpeedH=10;
			else if(trans.position.x>1.5f)
				RocketSpeedH=-10;
			else if(trans.position.x>-1.8f && trans.position.x<1.5f)
				RocketSpeedH=accelerometer*12;
			
			float kat;
			// Tilt angle for the sprite: a tilt of 0.5 gives 40 degrees.
			kat=Mathf.Abs(accelerometer*80);
			// The holder turns toward 180 degrees while climbing and toward 0 while falling, at a
			// lerp rate of 4 per second.
			if(RocketSpeedV>0)
			{
				if(RakHolderObjTrans.localEulerAngles.z!=180)
					RakHolderObjTrans.localEulerAngles=Vector3.Lerp(RakHolderObjTrans.localEulerAngles,new Vector3(0,0,180), 4 * Time.deltaTime);
			}
			else
				if(RocketSpeedV<0)
				if(RakHolderObjTrans.localEulerAngles.z!=0)
					RakHolderObjTrans.localEulerAngles=Vector3.Lerp(RakHolderObjTrans.localEulerAngles,new Vector3(0,0,0), 4 * Time.deltaTime);
			
			// Under 0.3 units/s of horizontal speed the rocket sprite returns to 90 degrees.
			// Otherwise it leans to 90 plus or minus kat, and the sign swaps between climbing
			// (this block) and falling (the block below).
			if(RocketSpeedH>-0.3f && RocketSpeedH<0.3f)
			{
				if(RakietaObjTrans.localEulerAngles.z!=90)
					RakietaObjTrans.localEulerAngles=Vector3.Lerp(RakietaObjTrans.localEulerAngles,new Vector3(0,0,90), 7 * Time.deltaTime);
			}
			else
				if(RocketSpeedH<-0.3f)
			{
				if(RakietaObjTrans.localEulerAngles.z!=90+kat  && RocketSpeedV>0)
					RakietaObjTrans.localEulerAngles=Vector3.Lerp(RakietaObjTrans.localEulerAngles,new Vector3(0,0,90+kat), 7 * Time.deltaTime);		
			}
			
			else
				if(RocketSpeedH>0.3f)
			{
				if(RakietaObjTrans.localEulerAngles.z!=90-kat  && RocketSpeedV>0)
					RakietaObjTrans.localEulerAngles=Vector3.Lerp(RakietaObjTrans.localEulerAngles,new Vector3(0,0,90-kat), 7 * Time.deltaTime);		
			}
			
			
			if(RocketSpeedH<-0.3f)
			{
				if(RakietaObjTrans.localEulerAngles.z!=90-kat  && RocketSpeedV<0)
					RakietaObjTrans.localEulerAngles=Vector3.Lerp(RakietaObjTrans.localEulerAngles,new Vector3(0,0,90-kat), 7 * Time.deltaTime);		
			}
			
			else
				if(RocketSpeedH>0.3f)
			{
				if(RakietaObjTrans.localEulerAngles.z!=90+kat  && RocketSpeedV<0)
					RakietaObjTrans.localEulerAngles=Vector3.Lerp(RakietaObjTrans.localEulerAngles,new Vector3(0,0,90+kat), 7 * Time.deltaTime);		
			}
			
			
			
		}
	}
	
	
	public virtual IEnumerator DopalaczF()
	{	
		bool tk=true;
		if(dopalacz==tk && dopBlokada==false)
		{ 	
			if(kostekLodu==tk)
				OrgSkrypt.WKostceWann=true;
			
			GetComponent<Rigidbody>().isKinematic=true;
			KamHolder.SendMessage("Shake3");
			Org.Dopalacz=true;
			this.bombShild.SetActive(true);
			
			BedzieBoom=true;
			cam.dampHigh=2;
			dopBlokada=true;
			yield return new WaitForSeconds(2);
			DopOff();
		}
	}
	
	public virtual void DopOff()
	{
		if(WrakiecieJest==false)
		{
			GetComponent<Rigidbody>().isKinematic=false;
			dopalacz=false;
			dopBlokada=false;
			cam.dampHigh=1;
			Org.Dopalacz=false;
		}
		this.bombShild.SetActive(false);
	}
	
	public virtual IEnumerator FZgniatacz()
	{	
		bool tk=true;
		if(zgniatacz.activeSelf==false && BedzieBoom==tk)
		{ 	
			yield return new WaitForSeconds(0.1f);
			if(BedzieBoom==tk)
				zgniatacz.SetActive(true);
		}
		if(zgniatacz.activeSelf==tk && wLocie==false)
		{
			zgniatacz.SetActive(false);
		}
	}
	
	public virtual void NaBoki()
	{
		bool tk=true;
		// How many units forwards we will try to cast rays from
		float forwardLookAmount = mCharacterWidth * 0.6f;
		// Vector3 representations of local directions in world space
		Vector3 sweepingLateralDirectionR = trans.TransformDirection(new Vector3(forwardLookAmount, 0, 0));
		Vector3 sweepingLateralDirectionL = trans.TransformDirection(new Vector3(-forwardLookAmount, 0, 0));
		
		Debug.DrawRay(trans.position, sweepingLateralDirectionR, Color.green, forwardLookAmount);
		Debug.DrawRay(trans.position, sweepingLateralDirectionL, Color.blue, forwardLookAmount);
		RaycastHit hit;
		// Check ray in the direction of movement, see if we hit anything
		if ( Physics.Raycast (trans.position, new Vector3(1,0,0), out hit, forwardLookAmount))
		{
			if(hit.collider.gameObject.layer!=14 && hit.collider.gameObject.layer!=10 && hit.collider.gameObject.layer!=11 &&hit.collider.gameObject.layer!=21 && hit.collider.gameObject.layer!=16 && hit.collider.gameObject.layer!=30)
			{	
				// Layer 17 turns the walk only while zaczeNaDobre is set. While Pomniejsz is on,
				// every layer that passed the check above turns it.
				if(hit.collider.gameObject.layer!=17 && Pomniejsz==false)
				{ 
					prawo=true;
					lewo=false;	
				}
				else if(Pomniejsz==tk || zaczeNaDobre==tk)
				{
					prawo=true;
					lewo=false;
				}
				dotykaPrawo=true;
			}
			else
				dotykaPrawo=false;
		}
		else
			dotykaPrawo=false;
		if ( Physics.Raycast (trans.position, new Vector3(-1,0,0), out hit, forwardLookAmount))
		{
			if(hit.collider.gameObject.layer!=14 && hit.collider.gameObject.layer!=10 && hit.collider.gameObject.layer!=11 && hit.collider.gameObject.layer!=21 && hit.collider.gameObject.layer!=16 && hit.collider.gameObject.layer!=30)
			{
				if(hit.collider.gameObject.layer!=17 && Pomniejsz==false)
				{
					lewo=true;
					prawo=false;
				}
				else if(Pomniejsz==tk || zaczeNaDobre==tk)
				{
					lewo=true;
					prawo=false;
				}
				dotykaLewo=true;
			}
			else
				dotykaLewo=false;
			
		}
		else
			dotykaLewo=false;
	}
	
	public virtual void ApplyMovementFriction ()
	{
		Vector3 verticalVelocity;
		
		Vector3 velocity = GetComponent<Rigidbody>().velocity;
		
		if ( mOnGround && mStoppingForce > 0.0f )
		{
			// Projects the velocity onto the ground tangent and keeps only the lerped share. With
			// stopping force 1 and moveFriction 0.9, a ground speed of 10 drops to 9, and the
			// airFriction of 0.98 then makes it 8.82.
			verticalVelocity = Vector3.Dot( velocity, mGroundDirection ) * mGroundDirection;
			Vector3 calcVelocity = verticalVelocity * Mathf.Lerp( 1, moveFriction, mStoppingForce );
			velocity -= verticalVelocity - calcVelocity;
		}
		
		velocity *= airFriction;
		// absVelo is taken before the cap, so the zeroing test below uses the uncapped speed.
		float absVelo=Mathf.Abs(velocity.x);
		if(absVelo>maxSpeedWalking)
			velocity.x*= (maxSpeedWalking/absVelo);
		if(absVelo<speedToStopAt && mStoppingForce == 1.0f)
			velocity.x=0;
		
		if(GetComponent<Rigidbody>().isKinematic==false)
		{
			// Caps the fall speed at 6.5 units/s; a kinematic body's velocity is not written.
			if(velocity.y<-6.5f)
				velocity.y=-6.5f;
			GetComponent<Rigidbody>().velocity = velocity;
		}
		// Reset so the next step applies full ground friction and the stop below speedToStopAt.
		mStoppingForce = 1.0f;
		
	}
	
	public virtual IEnumerator Move()
	{
		bool tk=true;
		Vector3 velocity = GetComponent<Rigidbody>().velocity;
		Prekosc=velocity.y;
		if(GetComponent<Rigidbody>().isKinematic==false)
		{
			// Hang detection: airborne with vertical speed between -0.108 and 0.1. naliczanie lets
			// only one 0.1 s timer run at a time.
			if(velocity.y<0.1f && velocity.y>-0.108f && mOnGround==false)
			{
				zaczepiony=true;
				if(naliczanie==false)
				{
					naliczanie=true;
					// When this branch waits, the translation below runs only after the 0.1 s
					// wait, in that later frame.
					yield return new WaitForSeconds(0.1f);
					naliczanie=false;
					if(zaczepiony==tk)
						zaczeNaDobre=true;
				}
			}
			if(mOnGround==tk)
			{
				zaczepiony=false;
				zaczeNaDobre=false;
			}
		}
		
		
		
		// Moves along local x by speed times the step time; for example, speed 2 over a 0.02 s
		// step moves 0.04 units. rand is reset to 0 on every move.
		if(lewo==false && prawo==tk)
		{
			trans.Translate(-speed * Time.deltaTime, 0, 0);
			mOnRight=false;
			rand=0;
		}
		if(lewo==tk && prawo==false)
		{
			trans.Translate(speed * Time.deltaTime, 0, 0);
			mOnRight=true;
			rand=0;
		}
	}
	
	public virtual void Jump ( bool jump )
	{
		bool tk=true;
		
		if ( jump==tk)
		{
			jump=false;
			mJumpPressed = true;
			// A jump starts only when no frames remain and no jump is running. An airborne start
			// uses up the second jump; a ground start refills it.
			if ( mJumpFramesLeft == 0 && !mInJump )
			{
				if (  !mOnGround && mSecondJumpLeft && canDoubleJump )
				{		
					mSecondJumpLeft = false;
					mJumpFramesLeft = jumpTimeFrames;
					mInJump = true;
					StartedJump=true;
				}
				
				if ( mOnGround )
				{
					mSecondJumpLeft = true;
					mJumpFramesLeft = jumpTimeFrames;
					mInJump = true;
					
					
					if ( mOnWall )
					{
						if(mWallIsOnRightSide)
							GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity+(wallJumpVelocity*Vector3.left);
						else
							GetComponent<Rigidbody>().velocity = GetComponent<Rigidbody>().velocity+(wallJumpVelocity*Vector3.right);
						
						StartedWallJump = true;
					}
					else
						StartedJump=true;
					
				}
			}
			
			// While frames remain, the vertical velocity is overwritten, not added to; a kinematic
			// body is left alone.
			if ( mJumpFramesLeft != 0 && GetComponent<Rigidbody>().isKinematic==false)
			{
				Vector3 velocity = GetComponent<Rigidbody>().velocity;
				velocity.y = jumpVelocity; 
				GetComponent<Rigidbody>().velocity = velocity;
				
			}
		}
		
	}
	
	public virtual void UpdateGroundInfo ()
	{
		bool tk=true;
		float wallStickyForwardAmount = 0.04f;
		float heightOffset = mCharacterHeight * 0.2f;
		float widthOffset = mCharacterWidth * 0.1f;
		
		Vector3 startPos1 = getBottomCenter + Vector3.right * widthOffset + Vector3.up * heightOffset;
		Vector3 startPos2 = getBottomCenter + Vector3.left * widthOffset + Vector3.up * heightOffset;
		Vector3 sweepingLeftDirection = Vector3.down;
		RaycastHit hit; 
		
		
		Debug.DrawRay(startPos1, new Vector3(0,-0.1f,0), Color.green, 0.01f);
		Debug.DrawRay(startPos2, new Vector3(0,-0.1f,0), Color.blue, heightOffset);	
		
		
		if(Physics.Raycast(startPos1, sweepingLeftDirection, 0.1f, maska))
			stopa1Kol=true;
		else
			stopa1Kol=false;
		
		if(Physics.Raycast(startPos2, sweepingLeftDirection, 0.1f, maska))
			stopa2Kol=true;
		else
			stopa2Kol=false;
		
		if(stopa1Kol==tk || stopa2Kol==tk)
		{
			mOnGround=true;
		}
		else
			mOnGround=false;
		

		// Resets the tangent every step, so a slope from HitGround does not carry over to the next
		// step.
		mGroundDirection=Vector3.right;
		
	}
	
	
	public virtual void HitGround ( Vector3 origin, RaycastHit hit )
	{
		bool tk=true;
		mGroundDirection = new Vector3(hit.normal.y, -hit.normal.x, 0);
		float angleBetween = Vector3.Angle(mGroundDirection, new Vector3(mGroundDirection.x,0,0));
		
	
		if ( angleBetween <= maxGroundWalkingAngle && mJumpFramesLeft <= 0 )
		{		 
			if(mOnGround==false)
				LandedOnGround=tk;
			Debug.DrawLine(hit.point + Vector3.up, hit.point, Color.green);
			Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.magenta);
			
			mOnGround = tk;
		}
		else
			Debug.DrawLine(hit.point, hit.point + mGroundDirection, Color.grey);
	}
	
	public virtual void UpdateJumping()
	{
		if ( !mJumpPressed && mInJump )
		{
			mJumpFramesLeft = 0;
			mInJump = false;
		}		
		mJumpPressed = false;
		
		if ( mJumpFramesLeft != 0 ) 
			mJumpFramesLeft--;
		
	}

	public virtual void ApplyGravity() {
		// Adds extra gravity while airborne. On the first grounded step after a fall it zeroes the
		// vertical speed once, and spadam makes sure this happens only once per landing; gravity
		// is set to 3 for the next fall.
		bool tk=true;
		if (!mOnGround)
		{
			GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
			spadam=tk;
		}
		else if(mOnGround==tk && spadam==tk && GetComponent<Rigidbody>().isKinematic==false)
		{
			Vector3 predkosc=GetComponent<Rigidbody>().velocity;
			predkosc.y=0;
			GetComponent<Rigidbody>().velocity=predkosc;
			spadam=false;
			gravityMultiplier = 3;
		}
	}
	

	public virtual void Dostalem(GameObject enemy)
	{
		bool tk=true;
		// Order matters. Fat suit, then ice, then giant, then boost each absorb the hit before
		// death is considered. Ice takes two hits: the first cracks it (kostkaLSpr2) and the
		// second breaks it.
		if(grubas==false && kostekLodu==false && Halk==false && dopalacz==false)
		{
			ZabijMniee();
		}
		else if(grubas==tk)
		{
			// Every protected branch sends Dostalem back to the enemy. grubas also drops its
			// debris and gives the speed back through GrubasOf.
			grubas=false;
			GrubasOf();
			enemy.gameObject.SendMessage("Dostalem");
		}
		else if(kostekLodu==tk && kostkaLSpr2.activeSelf)
		{
			enemy.gameObject.SendMessage("Dostalem");
			StajeSieLodemOf();
		}
		else if(kostekLodu==tk  && kostekLodu2==false)
		{
			kostekLodu2=tk;
			kostkaLSpr1.SetActive(false);
			kostkaLSpr2.SetActive(true);
			if(enemy.gameObject!=null)
				enemy.gameObject.SendMessage("Dostalem");
			Instantiate(partCold,trans.position,trans.rotation);
			ASource4.GetComponent<AudioSource>().clip=BreakeIce;
			ASource4.GetComponent<AudioSource>().pitch=Random.Range (0.89f , 1.11f);
			ASource4.GetComponent<AudioSource>().Play();
		}
		else if(Halk==tk)
		{
			
			// Halk also sets HalkSzal on Org; a boost only passes the hit on to the enemy.
			if(enemy.gameObject!=null)
			{
				enemy.gameObject.SendMessage("Dostalem");
				OrgSkrypt.HalkSzal=tk;
			}
		}
		else if(dopalacz==tk)
		{
			
			if(enemy.gameObject!=null)
				enemy.gameObject.SendMessage("Dostalem");
		}
	}
	
	public virtual void ZabijMniee()
	{
		bool tk=true;
		
		if(zabity==false)
		{
			GameObject duszek = null;
			if(OrgSkrypt.Duszek!=null)
				duszek=OrgSkrypt.Duszek;
			GameObject stajEmpty = (GameObject) Instantiate(Empty, trans.position, trans.rotation);
			cam.targetTrans=stajEmpty.transform;
			OrgSkrypt.Duszek=stajEmpty;
			
			if(duszek!=null)
				Destroy (duszek);
			
			// Destroy takes effect at the end of the frame, so the lines after it still run; the
			// death sound plays on a separate source, not on this object.
			Destroy (gameObject);					
			zabity=tk;
			Org.zabity=tk;
			
			
			
			AsSourceB.GetComponent<AudioSource>().clip=DethSound;
			AsSourceB.GetComponent<AudioSource>().pitch=1;
			AsSourceB.GetComponent<AudioSource>().Play();
		}
	}
	
	public virtual void GetBottomCenter()
	{
		this.getBottomCenter
			= GetComponent<Collider>().bounds.center + GetComponent<Collider>().bounds.extents.y*Vector3.down;
	}
	
	public virtual void RecalcBounds()
	{
		// Bounds of zero width, as with a disabled collider, fall back to the 0.24 size this class
		// uses for the normal collider.
		if(GetComponent<Collider>().bounds.size.x>0)
		{
			mCharacterHeight=GetComponent<Collider>().bounds.size.y;
			mCharacterWidth=GetComponent<Collider>().bounds.size.x;
			
		}else{
			mCharacterHeight=0.24f;
			mCharacterWidth=0.24f;
		}
	}
	
	public virtual void Grubas()
	{				
		grubas=true;
		kol.size = new Vector3(0.30f, 0.42f, 0.24f);
		kol.center = new Vector3(0, 0.11f, 0);
		RecalcBounds();
		GrubSprite.SetActive(true);
		speed-=0.7f;
	}
	
	public virtual void GrubasOf()
	{
		GrubSprite.SetActive(false);
		kol.size = new Vector3(0.24f, 0.24f, 0.24f);
		kol.center = new Vector3(0, 0, 0);
		RecalcBounds();	
		// The dropped grubas debris gets a small upward impulse and a spin around z.
		GameObject grubasKawalekIns = (GameObject) Instantiate(GrubDed , trans.position, trans.rotation);
		grubasKawalekIns.GetComponent<Rigidbody>().AddForce(0, 0.4f, 0f , ForceMode.Impulse);
		grubasKawalekIns.GetComponent<Rigidbody>().AddRelativeTorque (0,0, 1 , ForceMode.Impulse);
		speed+=0.7f;
	}
	
	public virtual void BabciaDziala()
	{
		trans.Translate(0, 10 * Time.deltaTime, 0);
	}
	
	public virtual void StajeSieLodem()
	{
		bool tk=true;
		if(kostekLodu==false && Halk==false && Pomniejsz==false && WrakiecieJest==false && WrakiecieJest==false)
		{
			ASource3.GetComponent<AudioSource>().clip=IceChangA;
			ASource3.GetComponent<AudioSource>().pitch=1;
			ASource3.GetComponent<AudioSource>().Play();
			
			GetComponent<AudioSource>().clip=IceWalkA;
			GetComponent<AudioSource>().Play();
			
			kostekLodu=tk;
			kostkaLSpr1.SetActive(tk);
			ColdParticle.SetActive(tk);
			BoxCollider kol2 =(BoxCollider)gameObject.GetComponent(typeof(BoxCollider));
			kol2.size = new Vector3(0.30f, 0.42f, 0.24f);
			kol2.center = new Vector3(0, 0.11f, 0);
			RecalcBounds();
			speed+=0.7f;
			StartCoroutine(StojeSirLodemWylacz());
		}
	}
	
	public virtual IEnumerator StojeSirLodemWylacz()
	{
		bool tk=true;
		yield return new WaitForSeconds(10);
		// The flag is checked because the ice may already have been broken by hits or by other
		// power-ups.
		if(kostekLodu==tk)
		StajeSieLodemOf();
	}
	
	public virtual void StajeSieLodemOf()
	{
		GetComponent<AudioSource>().clip=WalkAudio;
		GetComponent<AudioSource>().Play();
		kostekLodu=false;
		kostekLodu2=false;
		BoxCollider kol2 =(BoxCollider)gameObject.GetComponent(typeof(BoxCollider));
		kol2.size = new Vector3(0.24f, 0.24f, 0.24f);
		kol2.center = new Vector3(0, 0, 0);
		RecalcBounds();
		speed-=0.7f;
		kostkaLSpr1.SetActive(false);
		kostkaLSpr2.SetActive(false);
		ColdParticle.SetActive(false);
		JumpWlocie=false;
		SkrKostka.SendMessage("Rozbity",trans.position);
		ASource4.GetComponent<AudioSource>().clip=BreakeIce;
		ASource4.GetComponent<AudioSource>().pitch=Random.Range (0.89f , 1.11f);
		ASource4.GetComponent<AudioSource>().Play();
	}
	
	public virtual void PradP()
	{		
		bool tk=true;
		if(kostekLodu==tk)
			StajeSieLodemOf();
		if(dopalacz==false)
		{
			if(Halk==false)
			{
				
				por2.SetActive(tk);
				por2.SendMessage("Porazenie1");
				StartCoroutine(YieldPradP2());
			}
		}
	}
	
	public virtual void PradP2()
	{		
		bool tk=true;
		if(kostekLodu==tk)
			StajeSieLodemOf();
		if(dopalacz==false)
		{
			if(Halk==false)
			{
				
				por2.SetActive(tk);
				por2.SendMessage("Porazenie2");
				StartCoroutine(YieldPradP2());
			}
		}
	}
	
	public virtual IEnumerator YieldPradP2()
	{

		yield return new WaitForSeconds(1);
		ZabijMniee();
	}
	
	public virtual void PomniejszIn()
	{		
		bool tk=true;
		if(kostekLodu==tk)
			StajeSieLodemOf();
		if(dopalacz==false)
		{
			if(Halk==false)
			{
				
				this.por1.SetActive(tk);
				this.por1.SendMessage("Porazenie1");
				Pomniejsz=true;
				StartCoroutine(PomniejszKurt1());
				
			}
			if(Halk==tk)
			{
				HalkOut();
				StartCoroutine(PomniejszKurt0());
			}
		}
	}
	
	
	public virtual IEnumerator PomniejszKurt0()
	{
		yield return new WaitForSeconds(0.1f);
		this.por1.SetActive(true);
		this.por1.SendMessage("Porazenie1");
		Pomniejsz=true;
		StartCoroutine(PomniejszKurt1());
	}
	
	public virtual IEnumerator PomniejszKurt1()
	{
		yield return new WaitForSeconds(15);
		PomniejszOut();
	}
	
	public virtual void PomniejszOut()
	{
		
		bool tk=true;
		if(Pomniejsz==tk)
			Pomniejsz=false;
	}
	
	public virtual void Mision25()
	{
		Org.instance.Mision25=Org.instance.Mision25+1;
		if(Org.instance.Mision25>=4)
		{
			Achiv.instance.MisjeDoOsiag[25]=true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}
	
	public virtual void HalkIn()
	{
		bool tk=true;
		bool zrob;
		zrob=false;
		
		for (int i=0; i<Achiv.instance.WylosowaneMis.Length; i++)
		{
			if(Achiv.instance.WylosowaneMis[i]==25 && Achiv.instance.MisjeDoOsiag[25]==false && zrob==false)
			{
				Mision25();
				zrob=true;
			}
		}
		
		if(WrakiecieJest==false)
		{
			if(kostekLodu==tk)
				StajeSieLodemOf();		
			
			Halk=true;
			Org.Halk=true;
			if(Org.HalkMagnez==tk)
				Org.MonKolSiz=1;
			GameObject partikleH = (GameObject)Instantiate(PartikleHalkIn, trans.position,trans.rotation) ;
			partikleH.transform.parent=gameObject.transform ;
			GameObject partPuffH = (GameObject)Instantiate(PartHalkPuff, trans.position,trans.rotation) ;
			partPuffH.transform.parent=gameObject.transform ;
			ASource3.GetComponent<AudioSource>().clip=halkAud1;
			ASource3.GetComponent<AudioSource>().pitch=1;
			ASource3.GetComponent<AudioSource>().volume=1;
			ASource3.GetComponent<AudioSource>().Play();
			
			StartCoroutine(HalkKurtynaOut());
		}
	}
	
	public virtual IEnumerator HalkKurtynaOut()
	{
		yield return new WaitForSeconds(15);
		HalkOut();
	}
	
	public virtual void HalkOut()
	{
		bool tk=true;
		if(Halk==tk)
		{
			GameObject partPuffH = (GameObject)Instantiate(PartHalkPuff, trans.position,trans.rotation) ;
			partPuffH.transform.parent=gameObject.transform ;
			if(Org.HalkMagnez==tk)
				Org.MonKolSiz=0.3f;
			ASource4.GetComponent<AudioSource>().clip=haklAudout;
			ASource4.GetComponent<AudioSource>().pitch=1;
			ASource4.GetComponent<AudioSource>().volume=1;
			ASource4.GetComponent<AudioSource>().Play();
			
			Halk=false;
			Org.Halk=false;
		}
	}
	public virtual void TrzepBabci()
	{
		bool tk=true;
		if(grubas==tk)
		{
			grubas=false;
			GrubasOf();
		}
		
		babciaHit=tk;
		
		this.bombShild.SetActive(true);
		cam.dampHigh=3;
		StartCoroutine(BabciaCZekaj(0.5f));
		
	}
	
	public virtual IEnumerator BabciaCZekaj(float czas)
	{
		bool tk=true;
		yield return new WaitForSeconds(czas);
		print("babciaDziala");
		
		
		Jump(tk);
		StartCoroutine(Wyskok());
		cam.dampHigh=1;
		this.bombShild.SetActive(false);
		
		babciaHit=false;
	}
	
	public virtual void SoundWalk()
	{
		bool tk=true;
		if(mOnGround==tk && OrgSkrypt.WSlowMo==false)
			GetComponent<AudioSource>().volume=1;
		else
			if(mOnGround==false && WrakiecieJest==false || OrgSkrypt.WSlowMo==tk)
			GetComponent<AudioSource>().volume=0;
	}
	
	public virtual void Reset()
	{
		GetComponent<AudioSource>().clip=WalkAudio;
	}
	
	public virtual void ZBabC()
	{		
		RozNr=0;
	}
	
	public virtual void Odradzanie()
	{
		KontLudekObg.SendMessage("Odradzanie");
		GetComponent<Rigidbody>().isKinematic=true;
		frezowanie=true;
		RocketSpeedV=0;
		StartCoroutine(KurtOdr());
	}	
	
	public virtual void Odradzanie2()
	{
		KontLudekObg.SendMessage("Odradzanie");
		GetComponent<Rigidbody>().isKinematic=true;
		frezowanie=true;
		RocketSpeedV=0;
		StartCoroutine(KurtOdr2());
	}
	
	public virtual IEnumerator KurtOdr2()
	{
		yield return new WaitForSeconds(0.2f);
		yield return new WaitForSeconds(0.2f);
		
		frezowanie=false;
		GetComponent<Rigidbody>().isKinematic=false;
		ASource4.GetComponent<AudioSource>().clip=SpamAudio;
		ASource4.GetComponent<AudioSource>().pitch=1;
		ASource4.GetComponent<AudioSource>().Play();
		
	}	
	
	public virtual IEnumerator KurtOdr()
	{
		yield return new WaitForSeconds(0.2f);
		Instantiate(BombPromi,trans.position,trans.rotation);
		Instantiate(PartProm,trans.position,trans.rotation);
		yield return new WaitForSeconds(0.2f);
		
		
		frezowanie=false;
		GetComponent<Rigidbody>().isKinematic=false;
		ASource4.GetComponent<AudioSource>().clip=SpamAudio;
		ASource4.GetComponent<AudioSource>().pitch=1;
		ASource4.GetComponent<AudioSource>().Play();
	}
	
	
	public virtual void Mision14()
	{
		Org.instance.Mision14=Org.instance.Mision14+1;
		if(Org.instance.Mision14>=3)
		{
			Achiv.instance.MisjeDoOsiag[14]=true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}
	
	public virtual IEnumerator CzopRakietaIn()
	{
		bool tk=true;
		yield return new WaitForSeconds(0.1f);
		if(OrgSkrypt.tut4Byl==0)
		{
			OrgSkrypt.tut4Byl=OrgSkrypt.tut4Byl+1;
			Save.SaveInt("tut4Byl",OrgSkrypt.tut4Byl);
			OrgObj.SendMessage("OdpTut4");
		}
		
		ASource3.GetComponent<AudioSource>().clip=MetalRakieta;
		ASource3.GetComponent<AudioSource>().pitch=1;
		ASource3.GetComponent<AudioSource>().Play();
		
		RakietaGotowa=false;
		GetComponent<Collider>().isTrigger=tk;
		GetComponent<Rigidbody>().isKinematic=tk;
		Org.Dopalacz=tk;
		Vector3 katHoldera=RakHolderObjTrans.localEulerAngles;
		katHoldera.z=0;
		RakHolderObjTrans.localEulerAngles=katHoldera;
		Vector3 katRakiety=RakietaObjTrans.localEulerAngles;
		katRakiety.z=90;
		RakietaObjTrans.localEulerAngles=katRakiety;
		RocketSpeedV=0;
		
		
		BedzieBoom=tk;
		cam.dampHigh=3;
		
		dopBlokada=true;
		WrakiecieJest=tk;
		dopalacz=tk;
		RakHolderObj.SetActive(tk);
		RakietaObj.SetActive(false);
		RakCzopObj.SetActive(tk);
		RakCzopObj.GetComponent<Animation>().Play();
		
		yield return new WaitForSeconds(0.6f);
		RakietaGotowa=tk;
		KontLudekObg.SetActive(false);
		// Loaded here and released with Resources.UnloadAsset when the rocket ends.
		RakeitaLopDlugi=(AudioClip)Resources.Load("Rakieta10s", typeof(AudioClip));
		GetComponent<AudioSource>().clip=RakeitaLopDlugi;
		GetComponent<AudioSource>().pitch=1;
		GetComponent<AudioSource>().volume=1;
		GetComponent<AudioSource>().Play();
		
		iTween.ValueTo(gameObject,iTween.Hash("from",0, "to",-3 , "time", 0.5f ,"onupdate","value1","oncomplete","DalejCzop1"));
		
	}
	
	
	public virtual void DalejCzop1()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",-3, "to",-4 , "time", 10 ,"onupdate","value1","oncomplete","DalejCzop2"));
		KamHolder.SendMessage("Shake3");
	}
	
	public virtual void DalejCzop2()
	{
		CzopRakietaOut();
	}
	
	
	public virtual void CzopRakietaOut()
	{
		bool tk=true;
		
		iTween.Stop(gameObject);
		GetComponent<Collider>().isTrigger=false;
		GetComponent<Rigidbody>().isKinematic=false;
		RakietaGotowa=false;
		dopalacz=false;
		dopBlokada=false;
		cam.dampHigh=1;
		Org.Dopalacz=false;
		WrakiecieJest=false;
		RakHolderObj.SetActive(false);
		RakCzopObj.SetActive(false);
		KontLudekObg.SetActive(tk);
		GetComponent<AudioSource>().clip=WalkAudio;
		DetonacjaRozp();
		iTween.MoveTo(KamHolder0, iTween.Hash("y",0,"islocal",true,"easetype", "easeInOutCubic"));
		Instantiate(bombaMega,trans.position,trans.rotation);
		Instantiate(partikleRak,RakHolderObjTrans.position,RakHolderObjTrans.rotation);
		KamHolder.SendMessage("Shake1");
		Resources.UnloadAsset(RakeitaLopDlugi);
	}
	
	
	public virtual IEnumerator RakietaIn()
	{
		bool tk=true;
		if(OrgSkrypt.tut4Byl==0)
		{
			OrgSkrypt.tut4Byl=OrgSkrypt.tut4Byl+1;
			Save.SaveInt("tut4Byl",OrgSkrypt.tut4Byl);
			OrgObj.SendMessage("OdpTut4");
		}
		
		bool zrob;
		zrob=false;
		
		for (int i=0; i<Achiv.instance.WylosowaneMis.Length; i++)
		{
			if(Achiv.instance.WylosowaneMis[i]==14 && Achiv.instance.MisjeDoOsiag[14]==false && zrob==false)
			{
				Mision14();
				zrob=true;
			}
		}
		ASource4.GetComponent<AudioSource>().clip=MetalRakieta;
		ASource4.GetComponent<AudioSource>().pitch=1;
		ASource4.GetComponent<AudioSource>().Play();
		
		RakietaGotowa=false;
		if(OrgSkrypt.mamRakieteFioletowa==tk)
			Org.MonKolSiz=1;
		GetComponent<Rigidbody>().isKinematic=tk;
		GetComponent<Collider>().isTrigger=tk;
		Org.Dopalacz=tk;
		Vector3 katHoldera=RakHolderObjTrans.localEulerAngles;
		katHoldera.z=180;
		RakHolderObjTrans.localEulerAngles=katHoldera;
		Vector3 katRakiety=RakietaObjTrans.localEulerAngles;
		katRakiety.z=90;
		RakietaObjTrans.localEulerAngles=katRakiety;
		RocketSpeedV=0;
		
		
		BedzieBoom=tk;
		cam.dampHigh=3;
		
		dopBlokada=true;
		WrakiecieJest=tk;
		dopalacz=tk;
		RakHolderObj.SetActive(tk);
		RakCzopObj.SetActive(false);
		RakietaObj.SetActive(tk);
		RakietaObj.GetComponent<Animation>().Play();
		
		yield return new WaitForSeconds(1);
		RakietaGotowa=tk;
		KontLudekObg.SetActive(false);
		RocketSpeedV=6;
		RakeitaLopDlugi=(AudioClip)Resources.Load("Rakieta10s", typeof(AudioClip));
		GetComponent<AudioSource>().clip=RakeitaLopDlugi;
		GetComponent<AudioSource>().pitch=1;
		GetComponent<AudioSource>().volume=1;
		GetComponent<AudioSource>().Play();
		
		
		iTween.ValueTo(gameObject,iTween.Hash("from",0, "to",8 , "time", 0.3f ,"onupdate","value1","oncomplete","Dalej1"));
		
		iTween.MoveTo(KamHolder0, iTween.Hash("y",2,"islocal",true,"easetype", "easeInOutCubic"));
	}
	
	
	
	public virtual void value1(float x)
	{
		RocketSpeedV= x;
	}
	
	public virtual void Dalej1()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",8, "to",-6 , "time", 0.7f ,"onupdate","value1","oncomplete","Dalej2"));
		cam.dampHigh=2;
	}
	
	public virtual void Dalej2()
	{
		// Sets Org.DomkiZestaw to 2 here and to 3 in Dalej3 three seconds later, while the camera
		// holder moves down.
		Org.DomkiZestaw=2;
		iTween.ValueTo(gameObject,iTween.Hash("from",-6, "to",-4 , "time", 3 ,"onupdate","value1","oncomplete","Dalej3"));
		
		iTween.Stop(KamHolder0);
		iTween.MoveTo(KamHolder0, iTween.Hash("y",-2,"islocal",true,"easetype", "easeInOutCubic"));
		OrgSkrypt.odlGPow=5.5f;
	}
	
	public virtual IEnumerator Dalej3()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",-4, "to",-4.5f , "time", 5 ,"onupdate","value1","oncomplete","Dalej4"));
		yield return new WaitForSeconds(3);
		Org.DomkiZestaw=3;
	}
	
	public virtual void Dalej4()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",-4.5f, "to",-5.5f , "time", 2 ,"onupdate","value1","oncomplete","Dalej5"));
		GetComponent<AudioSource>().clip=RakietaLoop;
		GetComponent<AudioSource>().pitch=1;
		GetComponent<AudioSource>().volume=1;
		GetComponent<AudioSource>().Play();
}
	
	public virtual void Dalej5()
	{
		RakietaOut();
	}
	
	public virtual void RakietaOut()
	{
		
		bool tk=true;
		if(OrgSkrypt.mamRakieteFioletowa==tk)
			Org.MonKolSiz=0.3f;
		iTween.Stop(gameObject);
		OrgSkrypt.odlGPow=5;
		GetComponent<Collider>().isTrigger=false;
		GetComponent<Rigidbody>().isKinematic=false;
		RakietaGotowa=false;
		dopalacz=false;
		dopBlokada=false;
		cam.dampHigh=1;
		Org.Dopalacz=false;
		WrakiecieJest=false;
		RakHolderObj.SetActive(false);
		KontLudekObg.SetActive(tk);
		GetComponent<AudioSource>().clip=WalkAudio;
		DetonacjaRozp();
		iTween.MoveTo(KamHolder0, iTween.Hash("y",0,"islocal",true,"easetype", "easeInOutCubic"));
		Instantiate(bombaMega,trans.position,trans.rotation);
		Instantiate(partikleRak,RakHolderObjTrans.position,RakHolderObjTrans.rotation);
		Instantiate(CzastkiRakiet,RakHolderObjTrans.position,RakHolderObjTrans.rotation);
		KamHolder.SendMessage("Shake1");
		Resources.UnloadAsset(RakeitaLopDlugi);
	}
	
	public virtual void R()
	{
		
		if(WrakiecieJest==false)
		{
			StartCoroutine(RakietaIn());
			rakietaS.Rakieta2=false;
		}
	}
	
	public virtual void RF()
	{
		
		if(WrakiecieJest==false)
		{
			StartCoroutine(RakietaIn());
			rakietaS.Rakieta2=true;
		}
	}
	
	public virtual void Mg()
	{
		if(mamMagnez==false)
			StartCoroutine(MagnezIn());
	}
	
	public virtual IEnumerator MagnezIn()
	{
		Org.MamMagnez=true;
		mamMagnez=true;
		magnezoSpr.SetActive(true);
		ASource3.GetComponent<AudioSource>().clip=MagnPickUp;
		ASource3.GetComponent<AudioSource>().pitch=1;
		ASource3.GetComponent<AudioSource>().volume=1;
		ASource3.GetComponent<AudioSource>().Play();
		GameObject partikleMagnIn = (GameObject)Instantiate(PartMaknIn, trans.position,trans.rotation) ;
		partikleMagnIn.transform.parent=gameObject.transform ;
		yield return new WaitForSeconds(16);
		MagnezOut();
	}
	
	public virtual void MagnezOut()
	{
		Org.MamMagnez=false;
		mamMagnez=false;
		magnezoSpr.SetActive(false);
		ASource4.GetComponent<AudioSource>().clip=MagnPickOut;
		ASource4.GetComponent<AudioSource>().pitch=1;
		ASource4.GetComponent<AudioSource>().volume=1;
		ASource4.GetComponent<AudioSource>().Play();
		GameObject partikleMagnOut = (GameObject)Instantiate(PartMaknOut, trans.position,trans.rotation) ;
		partikleMagnOut.transform.parent=gameObject.transform ;
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		bool tk=true;
		if(other.gameObject.layer==11 && WrakiecieJest==false)
		{
			dopalacz=tk;
			other.gameObject.SendMessage("WWannie",gameObject);
		}
		else if(other.gameObject.layer==30)
		{
			if(mOnGround==tk)
				other.gameObject.SendMessage("ZabijMnie");
		}
	}
	
	public virtual void Plyn(float x)
	{
		
		if(idPlyw<=1)
			idPlyw++;
		else
			idPlyw=0;	
		
		(Org.Asource1).GetComponent<AudioSource>().clip=AudioPlywak[idPlyw];
		(Org.Asource1).GetComponent<AudioSource>().Play();
		newWektor=x;
		if(NurekKont2!=null)
		{
			Quaternion obrotNurka=NurekKont2.localRotation;
			obrotNurka.z=0;
			NurekKont2.localRotation=obrotNurka;
		}
		
		Nura=true;
		NurekAnim.Play("Nurek_Plywa2");
		NurekAnim.Rewind("Nurek_Plywa2");
		NurekAnim.PlayQueued ("Nurek_Plywa1");
		
	}
	
	
	
	
	public virtual void WylPlywaka()
	{
		JestemWWodzie=false;
		KontLudekObg.SetActive(true);
		
		Nurek.SetActive(false);
		Vector3 predkosc=GetComponent<Rigidbody>().velocity;
		predkosc.y=0;
		GetComponent<Rigidbody>().velocity=predkosc;
		gravityMultiplier = 2;
		
		this.zgniatacz.SetActive(true);
		
		
		
	}
	
	public virtual IEnumerator WWodzie()
	{
		bool tk=true;
		JestemWWodzie=tk;
		((You)gameObject.GetComponent(typeof(You))).enabled=false;
		GetComponent<Rigidbody>().useGravity=true;
		
		PozWody=trans.position.y;
		bool wWodzie;
		wWodzie=false;
		
		float sila=8;
		while(JestemWWodzie==tk)
		{
			Org.PozYou=trans.position;
			float odl=PozWody- trans.position.y;
			
			if(trans.position.y<PozWody && Org.Pauza==false)
				GetComponent<Rigidbody>().AddForce (new Vector3(0, odl*sila, 0), ForceMode.Acceleration);
			
			if(Org.Pauza==tk)
				GetComponent<Rigidbody>().velocity=Vector3.zero;
			
			if(odl<0 || wWodzie==tk)
			{
				
				wWodzie=true;
				GetComponent<Rigidbody>().velocity*=0.99f;
			}
			yield return null;
		}
	}
}
