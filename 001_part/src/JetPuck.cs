/*
 * Controls a jetpack form of the player that takes over from the object held in
 * Org.instance.PlayerWgrze. Start destroys that object, points touch input and the camera at this
 * one, and slides a fuel bar into a UI panel. Update drives sideways movement and turns around
 * near the x limits. FixedUpdate turns away from side obstacles and applies gravity or thrust. A
 * touch sets dotyk, which starts Strzelaj to fire pooled projectiles and drain Fuel. Low fuel or a
 * trigger tagged "Wo" calls SpamujYou, which spawns Org.instance.Player here, hands input and
 * camera back, and destroys this object and the fuel bar.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class JetPuck : MonoBehaviour
{
	/// <summary>
	/// Keeps Petla publishing the position. SpamujYou clears it, which also stops OnTriggerEnter
	/// from swapping back a second time.
	/// </summary>
	public  bool wlaczony;
	public Transform trans;
	/// <summary>
	/// Facing flags kept opposite to each other by ObrocWprawo and ObrocWlewo. In Move, prawo means
	/// moving toward negative x and lewo toward positive x.
	/// </summary>
	public bool prawo;
	public bool lewo;
	private float mCharacterHeight;
	private float mCharacterWidth;
	public float speed=2;
	bool stopa2Kol;
	bool stopa1Kol;
	public bool mOnGround;
	private Vector3 getBottomCenter;
	public LayerMask maska;
	public float gravityMultiplier=1;
	/// <summary>
	/// True while a finger is down. It switches ApplyGravity into thrust mode and keeps Strzelaj
	/// looping.
	/// </summary>
	public bool dotyk;
	public bool zasieg;
	public GameObject PocsikPref;
	/// <summary>
	/// Pool of five projectiles. PociskId counts the ones created, and naladowany is set once all
	/// five exist, after which slots are reused in turn.
	/// </summary>
	public GameObject[] PociskiObj= new GameObject[5];
	public PociskJuetPuck[] PociskiSkr= new PociskJuetPuck[5];
	public int PociskId;
	public float Czesttli=0.1f;
	bool laduje;
	/// <summary>
	/// Each Strzelaj call takes a new number, and an older loop exits once the number changes, so
	/// only the newest loop fires.
	/// </summary>
	int strzelajNr;
	public bool naladowany;
	public bool blokada;
	public Transform KontPlayTr;
	public GameObject KontPlayer;
	public Transform Lufa;
	public static JetPuck instance;
	public float distanceS;
	public float spwolninie=0.99f;
	public float sila=10;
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
	/// Ranges down from 0.5, or from 1 with ExtraJetPuck, and is shown on PrelPasek while above
	/// 0.15.
	/// </summary>
	public float Fuel = 0.5f;
	public AudioClip ChlipAudio;

	public virtual void Start()
	{
		

		instance=this.GetComponent<JetPuck>();
		 trans=transform;
		

		Destroy (Org.instance.PlayerWgrze);

		Org.instance.EasyTouchSkr.receiverObject = gameObject;

		Org.instance.KamSkr.targetTrans = trans;


		GameObject kam = Org.instance.kam00;
		Hashtable par = new Hashtable ();
		par.Add("y", 2);
		par.Add("islocal", true);
		par.Add("time", 5);
		par.Add("easetype", "easeInOutQuad");
		iTween.MoveTo(kam, par); 

		// Petla runs until wlaczony is cleared. RecalcBounds must run before the first raycasts,
		// which size their offsets from mCharacterWidth and mCharacterHeight.
		StartCoroutine(	Petla ());
		RecalcBounds();
		prawo=true;
		ObrocWprawo();
		Dym.gameObject.GetComponent<ParticleSystem> ().enableEmission = false;
		ogien.SetActive (false);
		audioGas= (AudioClip)Resources.Load("gass", typeof(AudioClip));
		para=(GameObject)Resources.Load("JetPuck/Para", typeof(GameObject));
		GetComponent<AudioSource> ().clip = audioGas;
		GetComponent<AudioSource> ().loop = true;

		PrelObj=(GameObject)Resources.Load("JetPuck/ProgressJet", typeof(GameObject));
		Panel= GameObject.Find("PanelSrodekG").transform;
		// The fuel bar is parented to the panel and then moved to local y -84 over one second. Its
		// UISlider becomes PrelPasek.
		PrelObjWczyt= Instantiate(PrelObj, Panel.position, Panel.rotation);
		Org.instance.prelJetPuck=PrelObjWczyt;
		Org.instance.JetPuckObj=gameObject;
		PrelObjWczyt.transform.parent=Panel;
		PrelObjWczyt.transform.localScale = new Vector3 (1, 1, 1);
		PrelObjWczyt.transform.localPosition= new Vector3 (-78, 0, 0);
		GameObject PrelObjWczytt =PrelObjWczyt;
		Hashtable parPrel = new Hashtable ();
		parPrel.Add("y",-84);
		parPrel.Add("islocal", true);
		parPrel.Add("time", 1);
		parPrel.Add("easetype", "easeInOutQuad");
		iTween.MoveTo(PrelObjWczytt, parPrel); 
		PrelPasek=	PrelObjWczyt.GetComponent<UISlider> ();

		Org.SoundPokol (ChlipAudio);

		// Extra fuel doubles the starting amount and marks the extra as used in Org.
		if (Org.instance.ExtraJetPuck) {
			
			Fuel = 1;
			Org.instance.JetBulUzyty=true;
		} else {
			Fuel = 0.5f;
		}
	}


	public virtual void Update()
	{
		Move ();

		UpdateGroundInfo();
		// Position x is compared to two edge bands. For example, at x = 1.8 while moving +x
		// (lewo), it turns to move -x. At x = 2.1 while already moving -x, it snaps to 1.6 so it
		// cannot stay past the limit. The left side mirrors this with -1.9, -2.2 and -1.8.
		float OrY=trans.position.x;
		 
		if (OrY >1.7f) {
			if(lewo==true){
				ObrocWprawo();
			}
			else{
			if(OrY>2f){
				trans.PosX(1.6f);
			ObrocWprawo();
			}
			}
		}
		if (OrY <-1.9f) {
			if (prawo == true) {
				ObrocWlewo ();
			} else {
				if (OrY < -2.2f) {
					trans.PosX (-1.8f);
					ObrocWlewo ();
				}
			}
		}

	}
	
	
	public virtual IEnumerator	 Petla (){
		wlaczony=true;
	while (wlaczony) {
			Org.PozYou=trans.position;
		yield return null;
		}
	}

	public virtual void FixedUpdate()
	{

		NaBoki ();
		GetBottomCenter();
		ApplyGravity();
	}

	
	/// <summary>
	/// Sets only the x velocity from the facing flags, leaving y to ApplyGravity.
	/// </summary>
	public virtual void Move()
	{

		if (lewo == false) {
			if (prawo == true) {


				GetComponent<Rigidbody>().RigVelX (-speed);
			}

		}
		if (lewo == true) {
			if (prawo == false) {
				GetComponent<Rigidbody> ().RigVelX (speed);
			}
		}

	}
	public virtual void ObrocWprawo()
	{
		prawo=true;
		lewo=false;
		KontPlayTr.locRotEulY(180);
	}
	public virtual void ObrocWlewo()
	{
		lewo=true;
		prawo=false;
		KontPlayTr.locRotEulY(0);
	
	}
	/// <summary>
	/// Casts world ±x rays of 0.6 × width from the centre, ignoring the listed layers. A hit on the
	/// +x side turns it to move -x, and a hit on the -x side turns it to move +x. If both rays hit
	/// in one step, the second call wins. The DrawRay vectors are only drawn for debugging.
	/// </summary>
	public virtual void NaBoki()
	{
		RaycastHit RaycastHit_p00;
		
		RaycastHit_p00= new RaycastHit();

		
		float  dY = (float)((mCharacterWidth) * 0.6f);
		Vector3 vec10=(Vector3)trans.TransformDirection( new Vector3(dY,0,0));
		Vector3 vec20=(Vector3)trans.TransformDirection( new Vector3(-dY,0,0));
		Debug.DrawRay(new Vector3(trans.position.x,trans.position.y,trans.position.z), vec10, Color.green, dY); 
		Debug.DrawRay(new Vector3(trans.position.x,trans.position.y,trans.position.z), vec20, Color.blue, dY); 

		if ( Physics.Raycast(new Vector3(trans.position.x,trans.position.y,trans.position.z), new Vector3(1,0,0), out RaycastHit_p00, dY) ) {
			if (RaycastHit_p00.collider.gameObject.layer != 14)
			{
				if (RaycastHit_p00.collider.gameObject.layer != 10)
				{
					if (RaycastHit_p00.collider.gameObject.layer != 11)
					{
						if (RaycastHit_p00.collider.gameObject.layer != 21)
						{
							if (RaycastHit_p00.collider.gameObject.layer != 16)
							{
								if (RaycastHit_p00.collider.gameObject.layer != 30)
								{
									ObrocWprawo();
								}
							}
						}
					}
				}
			}
		}
		if ( Physics.Raycast(new Vector3(trans.position.x,trans.position.y,trans.position.z), new Vector3(-1,0,0), out RaycastHit_p00, dY) ) {
			if (RaycastHit_p00.collider.gameObject.layer != 14)
			{
				if (RaycastHit_p00.collider.gameObject.layer != 10)
				{
					if (RaycastHit_p00.collider.gameObject.layer != 11)
					{
						if (RaycastHit_p00.collider.gameObject.layer != 21)
						{
							if (RaycastHit_p00.collider.gameObject.layer != 16)
							{
								if (RaycastHit_p00.collider.gameObject.layer != 30)
								{
									ObrocWlewo();
								}
							}
						}
					}
				}
			}
		}

	}
	/// <summary>
	/// Without touch, two masked rays start 0.1 × width left and right of the bottom centre and 0.2
	/// × height up, and reach 0.1 down. With the 0.24 fallback they start 0.048 up and end 0.052
	/// below the bottom. Either hit means grounded and plays "JetRun". While touching, a single 1.4
	/// ray records distanceS and zasieg instead.
	/// </summary>
	public virtual void UpdateGroundInfo()
	{
		RaycastHit RaycastHit_p00;
		
		RaycastHit_p00= new RaycastHit();
		RaycastHit RaycastHitDol;
		
		RaycastHitDol= new RaycastHit();
		if (dotyk == false) {
			float length = (float)(0.04f);
			float dY = (float)((mCharacterHeight) * 0.2f);
			float offsetX = (float)((mCharacterWidth) * 0.1f);
			Vector3 vec1 = (Vector3)((getBottomCenter + (Vector3.right * offsetX)) + (Vector3.up * dY));
			Vector3 vec2 = (Vector3)((getBottomCenter + (Vector3.left * offsetX)) + (Vector3.up * dY));
			Vector3 vec3 = (Vector3)Vector3.down;

			Debug.DrawRay(vec1,new Vector3 (0,-0.1f,0), Color.green, 0.01f); 
			Debug.DrawRay(vec2, new Vector3 (0,-0.1f,0), Color.blue, dY); 

			if ( Physics.Raycast(vec1, vec3, 0.1f, maska) ) {
				stopa1Kol=true;


			}else{
				stopa1Kol=false;
			}
			if ( Physics.Raycast(vec2, vec3, 0.1f, maska) ) {
				stopa2Kol=true;


			}else{
				stopa2Kol=false;
			}

			if (stopa1Kol==true || stopa2Kol==true) {
				mOnGround = true;	
				KontPlayer.GetComponent<Animation> ().CrossFade ("JetRun", 0.1f);
			} else {
				mOnGround = false;	
			}
		} else {
			Vector3 vec4 = (Vector3)(getBottomCenter);
			Debug.DrawRay(vec4,new Vector3 (0,-1f,0), Color.green, 0.01f); 
			if ( Physics.Raycast(vec4, Vector3.down, out RaycastHitDol, 1.4f, maska) ) {
				distanceS=RaycastHitDol.distance;
				zasieg=true;

			} else{
				zasieg=false;
			}
			

		}
	
	}
	public virtual void GetBottomCenter()
	{
		// Bottom reference sits 0.13 below the transform. It is refreshed in FixedUpdate and read
		// by UpdateGroundInfo in Update.
		getBottomCenter = new Vector3(trans.position.x, trans.position.y-0.13f, trans.position.z);
	}
	public virtual void RecalcBounds()
	{
		Bounds mBounds = GetComponent<Collider>().bounds;
		Vector3 size = (Vector3)mBounds.size;
		// A zero-width bounds falls back to 0.24 × 0.24 so that the ray offsets stay non-zero.
		if (size.x>0 ) {
			mCharacterHeight = (float)GetComponent<Collider>().bounds.size.y;
			mCharacterWidth = (float)GetComponent<Collider>().bounds.size.x; 
		} else {
			mCharacterHeight =0.24f;
			mCharacterWidth =0.24f; 
		}

	}

	/// <summary>
	/// When airborne without touch, extra gravity scaled by gravityMultiplier is applied. When
	/// grounded and non-kinematic, vertical velocity is zeroed.
	/// </summary>
	public virtual void ApplyGravity()
	{
	
		if (mOnGround == false) {
			if (dotyk == false) {
				GetComponent<Rigidbody>().AddForce(Physics.gravity * gravityMultiplier, ForceMode.Acceleration);
			}
		} else {
			if (GetComponent<Rigidbody>().isKinematic == false) { 
				GetComponent<Rigidbody>().RigVelY(0);
			}
		}

		// While touching below podlogaY + 1.2, vertical speed is damped by spwolninie and upward
		// acceleration sila is added, so the object rises toward that height. Above it, speed is
		// damped by 0.95 and 0.2 × gravity pulls it down, so it hovers around the line.
		if (dotyk == true) {
			if ((Org.instance.podlogaY+1.2f) > trans.position.y) {
				mOnGround = false;
				GetComponent<Rigidbody> ().RigVelY (GetComponent<Rigidbody> ().velocity.y * spwolninie);
				 GetComponent<Rigidbody> ().AddForce (new Vector3(0, sila, 0), ForceMode.Acceleration);
				return;
			}
		}
		if (dotyk == true) {
			if ((Org.instance.podlogaY+1.2f) < trans.position.y) {
				
				GetComponent<Rigidbody> ().RigVelY (GetComponent<Rigidbody> ().velocity.y*0.95f);
				GetComponent<Rigidbody> ().AddForce (Physics.gravity * (gravityMultiplier*0.2f), ForceMode.Acceleration);
				return;
			}
		}


		if (dotyk == true) {
			if (zasieg == false) {

				GetComponent<Rigidbody> ().AddForce (Physics.gravity * (gravityMultiplier*0.5f), ForceMode.Acceleration);

			} 
		}
	}
	public virtual IEnumerator	 Strzelaj (){
		int nr = ++strzelajNr;
		KontPlayer.GetComponent<Animation> ().CrossFade ("wGore", 0.1f);
		KontPlayer.GetComponent<Animation> ().CrossFadeQueued ("Leci", 0.3f);

	// Each pass fires one shot, then waits Czesttli seconds.
	while (dotyk && nr == strzelajNr) {
			if (PociskId < PociskiObj.Length && naladowany==false) {

				PociskiObj[PociskId] =Instantiate(PocsikPref, Lufa.position, Lufa.rotation);

				PociskiSkr[PociskId]= (PociskJuetPuck)PociskiObj[PociskId].GetComponent(typeof(PociskJuetPuck));
				PociskId++;

				if(PociskId==5){
					naladowany=true;
				}
			} else if (naladowany) {

				// After the pool fills, PociskId is 5, so the next shot wraps to slot 0 and then
				// cycles 1, 2, 3, 4, 0.
				if (PociskId < 4) {
					PociskId++;
				} else {
					PociskId = 0;
				}
				PociskiObj[PociskId].SetActive(true);
				PociskiObj[PociskId].transform.position =Lufa.position;
				PociskiObj[PociskId].transform.rotation =Lufa.rotation;
				PociskiSkr[PociskId].Odliczaj();

			} 

			// Each shot costs 0.005. At the default 0.1 s interval, fuel starting at 0.5 reaches
			// 0.15 after about 70 shots, roughly 7 seconds, and then SpamujYou ends the jetpack.
			Fuel = Fuel - 0.005f;
	
			if(Fuel>0.15f){
				PrelPasek.sliderValue = Fuel;
			}else{
				SpamujYou ();
			}

			yield return new WaitForSeconds(Czesttli);
		}
	}
	/// <summary>
	/// Every swipe counts as a touch. A direction swipe only turns the character while its vertical
	/// speed is within ±0.1. Each turn starts Opoznienie, and Oldpalec is updated only while
	/// blokada is clear.
	/// </summary>
	public virtual void On_Swipe(Gesture gesture)
	{

		DotykTrue ();
		if (GetComponent<Rigidbody> ().velocity.y < 0.1f) {
			if (GetComponent<Rigidbody> ().velocity.y > -0.1f) {

				if (gesture.swipe == EasyTouch.SwipeType.Left) {
					StartCoroutine (Opoznienie ());
					ObrocWprawo ();
				} else if (gesture.swipe == EasyTouch.SwipeType.Right) {
					StartCoroutine (Opoznienie ());
					ObrocWlewo ();
				}
			}
		}

		pozPalca=gesture.position;
		if (blokada == false) {
			 Oldpalec=gesture.position;
			StartCoroutine (Opoznienie ());
		}
	}

	public virtual void On_TouchUp(Gesture gesture)
	{
		DotykFalse();

	}
	
	public virtual void On_SwipeEnd(Gesture gesture)
	{
	}


	/// <summary>
	/// The ogien active state acts as a guard, so smoke, flame and sound are switched only on a
	/// real change.
	/// </summary>
	public virtual void DotykFalse()
	{
		dotyk=false;
		if (ogien.activeSelf == true) {
			Dym.gameObject.GetComponent<ParticleSystem> ().enableEmission = false;
			ogien.SetActive (false);
			GetComponent<AudioSource> ().Stop ();
		}
		
	}
	/// <summary>
	/// Strzelaj starts only when the flame was off, so repeated swipes do not stack firing loops.
	/// </summary>
	public virtual void DotykTrue()
	{
		dotyk=true;
		if (ogien.activeSelf == false) {
			StartCoroutine(Strzelaj());
			Dym.gameObject.GetComponent<ParticleSystem> ().enableEmission = true;
			ogien.SetActive (true);
			GetComponent<AudioSource> ().Play ();
		}
	}

	public virtual IEnumerator Opoznienie()
	{
		// Keeps blokada set for 0.4 s.
		blokada=true;
		yield return new WaitForSeconds(0.4f);
		blokada=false;
	}


	public virtual void SpamujYou()
	{
		// Stops Petla from overwriting Org.PozYou after the new player takes over.
		wlaczony = false;

		Instantiate(para,new Vector3(trans.position.x,trans.position.y,-0.5f), trans.rotation);
			
			
	
		// The replacement player is spawned at z 0 and registered with Org, the touch handler and
		// the camera before this object is destroyed.
		GameObject dobcio = Instantiate(Org.instance.Player,new Vector3(transform.position.x,transform.position.y,0), transform.rotation);
		Org.instance.PlayerWgrze = dobcio;
		Org.instance.PlayerInG = dobcio.transform;
		Org.instance.touch.Player = dobcio.GetComponent<You> ();
		Org.instance.KamSkr.targetTrans = dobcio.transform;
		dobcio.SendMessage ("Odradzanie2");
		Org.instance.TouchObj.SetActive (true);
		Org.instance.EasyTouchSkr.receiverObject = Org.instance.TouchObj;
		Destroy (PrelObjWczyt);
		Destroy (gameObject);
		Resources.UnloadAsset (Org.instance.ObslMenuS.MaterialJetPuckInt.mainTexture);
	}




	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Wo") {
			if (wlaczony == true) {
				
				SpamujYou ();
			}
		}
		
	}
}
