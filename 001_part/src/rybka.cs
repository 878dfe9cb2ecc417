using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class rybka : MonoBehaviour
{
	
	/// <summary>
	/// Cached in Start from base.transform. Every other method reads it, so Start must run before
	/// FixedUpdate, Update or the coroutines use it.
	/// </summary>
	public Transform trans;
	/// <summary>
	/// Layers that the short forward raycast in FixedUpdate tests against.
	/// </summary>
	public LayerMask maska;


	/// <summary>
	/// When true, both Loop and Loop2 leave their while loops.
	/// </summary>
	public bool koniec ;
	/// <summary>
	/// Set by FixedUpdate on a raycast hit. While it is true, Loop skips steering, and poczekaj
	/// clears it after a random pause.
	/// </summary>
	public bool stop ;
	public Transform newTargetObj;


	public Transform Target;


	public float dot;

	public Vector3 rotate;
	/// <summary>
	/// randLiczba is a wobble goal re-rolled by NadPredkosci. randLiczba2 drifts toward it in
	/// DodawaniePreksoci and is added to the heading.
	/// </summary>
	public float randLiczba;
	public float randLiczba2;

	/// <summary>
	/// speed is the goal speed picked by NadPredkosci. speed2 is what Move applies, and it is
	/// nudged toward speed by up to 0.1 each Loop step.
	/// </summary>
	public float speed ;
	public float speed2 ;
	public bool pocz;
	public float odleglosc;
	public float odlegloscTar ;
	public float OdlZla;
	public bool uciekaj;
	public bool pocz2;
	/// <summary>
	/// Offsets added to Target's x and y, so the fish heads to its own point near the target.
	/// </summary>
	public float RandPoz;
	public float RandPoz2;
	public bool newTarget;

	private Transform widzianyTarget;

	public TresRybek Treser;

	public GameObject[] sprity;
	
	public AudioClip SmierAudioClip;
	public bool zabita ;
	public GameObject Partikle;
	private Vector3 angl;
	
	
	public virtual void Start ()
	{   
		RandPoz=UnityEngine.Random.Range(-2.23f,2.25f);
		RandPoz2=UnityEngine.Random.Range(-2.23f,2.25f);
		trans = base.transform;
		
		StartCoroutine(this.Loop());
		StartCoroutine(this.Loop2());
		// The int overload excludes 3, so the index is 0, 1 or 2, and sprity needs at least three
		// entries.
		int value = UnityEngine.Random.Range(0, 3);
		sprity[value].SetActive(true);
		SmierAudioClip=Treser.AudioRybka;
	}


	public virtual void FixedUpdate()
	{
		RaycastHit raycastHit=default(RaycastHit);
		// Local +x is the fish's forward direction, and the ray is 0.2 long.
		Vector3  ver3Direction = trans.TransformDirection(new Vector3 (1,0,0));
		Debug.DrawRay(trans.position, ver3Direction,Color.green,0.2f);
		if (Physics.Raycast(trans.position, ver3Direction, out raycastHit, 0.2f,maska))
		{
			Vector3 v3Normalized;
			v3Normalized = (raycastHit.point - trans.position).normalized;
			float kat;
			v3Normalized = raycastHit.normal;
			kat = Vector3.Angle(trans.up, v3Normalized.normalized);
				
				
			// Gives 1, 2 or 3. The turn is the angle between up and the hit normal, that angle
			// plus 180, or the angle between the normal and the position vector.
			int numerKierunku = UnityEngine.Random.Range(1, 4);
			if (numerKierunku == 1)
			{
				kat = kat;
			}
			else if (numerKierunku == 2)
			{
				kat = kat + 180;
			}
			else if (numerKierunku == 3)
			{
				kat = Vector3.Angle(raycastHit.normal, trans.position);
			}
			

		
			// The turn about world z is premultiplied. Setting stop afterwards pauses steering, so
			// Loop does not turn the fish straight back.
			Quaternion obrot = Quaternion.AngleAxis(  kat,new Vector3(0,0,1));
			trans.rotation = obrot * trans.rotation;
			stop = true;
		}
	}
	public virtual void Update()
	{
		// Outside the open rectangle, the fish is shifted 0.1 per frame on the first out-of-range
		// axis, with x checked before y.
		if (trans.position.x > Treser.PozXLewo && trans.position.x < Treser.PozXPrawo && trans.position.y <Treser.PozYgora && trans.position.y> Treser.PozYdol)
		{
			Move();

		}
		else
		{
	   
			if (trans.position.x< Treser.PozXLewo)
			{
				trans.PosX( trans.position.x+0.1f);
			}
			else if (trans.position.x>Treser.PozXPrawo)
			{
				trans.PosX(trans.position.x-0.1f);
			}
			else if (trans.position.y > Treser.PozYgora)
			{
				trans.PosY(trans.position.y-0.1f);
			}
			else if (trans.position.y < Treser.PozYdol)
			{
				trans.PosY(trans.position.y+0.1f);
			}

		}
	}


	public virtual void Move()
	{
		if (!zabita)
		{
			trans.Translate(new Vector3 (speed2*Time.deltaTime,0,0));
		}
		
	}

	/// <summary>
	/// Pulls the fish toward Org.PozYou for 15 frames. At 60 fps the factor 8*deltaTime is about
	/// 0.13, so it covers roughly 88% of the gap.
	/// </summary>
	public virtual  IEnumerator Dostalem()
	{   
		zabita = true;
		 Org.AddKase();
		int i;
		for (i = 0; i < 15; ++i)
		{
			if (zabita ==true)
			{
				trans.position = Vector3.Lerp(transform.position,Org.PozYou ,8 * Time.deltaTime);
				yield return null;
			}  
		}

		// Destroy takes effect at frame end, so trans.position is still readable for the particle
		// spawn.
		Destroy(gameObject);
		
		Instantiate(Partikle,trans.position,trans.rotation);
		if (Treser.liczRybki)
		{
			Treser.LiczRybkiF();
		}
	}

	/// <summary>
	/// Works like Dostalem, but moves toward Treser.ZlaRybka over 10 frames and plays
	/// SmierAudioClip instead of calling AddKase.
	/// </summary>
	public virtual  IEnumerator Dostalem2()
	{   
		zabita = true;
		int i;
		for (i = 0; i < 10; ++i)
		{
			if (zabita ==true)
			{
				trans.position = Vector3.Lerp(transform.position,Treser.ZlaRybka.position ,7 * Time.deltaTime);
				yield return null;
			}  
		}


		Destroy(gameObject);
		Org.SoundPokol(SmierAudioClip);
		
		Instantiate(Partikle,trans.position,trans.rotation);

	}


	/// <summary>
	/// Runs every frame. Under 0.7 the fish dies, from 0.73 to 1.3 it flees, and above 1 it stops
	/// fleeing unless pocz2 is set. Between 0.7 and 0.73 nothing changes.
	/// </summary>
	public virtual IEnumerator Loop()
	{
		
		
		while (!koniec&&!zabita)
		{
			odleglosc=Vector3.Distance(trans.position, Org.PozYou);
			if (Treser.ZlaRybka!=null)
			{
				OdlZla = Vector3.Distance(trans.position, Treser.ZlaRybka.position);
	
				if (OdlZla < 0.45f)
				{
					StartCoroutine(this.Dostalem2());
				}
			}

			if (odleglosc  < 0.7f)
			{
				StartCoroutine(Dostalem());
			}
			else
			{
				if(odleglosc  > 0.73f && odleglosc < 1.3f)
				{
					uciekaj = true;
				      
					// Poczekaj2 holds pocz2 for 0.4–1.25 s, which keeps uciekaj set and blocks
					// offset re-rolls in Loop2.
					if (!pocz2)
					{
						StartCoroutine(Poczekaj2());
						yield return null;
					}
				}
				else
				{
					if (odleglosc > 1f && !pocz2)
					{
						uciekaj = false;
					}
				}

			}
	   
	   
			if (!stop)
			{
				if (!uciekaj)
				{
					odlegloscTar=Vector3.Distance(trans.position, new Vector3( Target.position.x + RandPoz,Target.position.y+RandPoz2,Target.position.z) );

					angl =new Vector3( Target.position.x + RandPoz,Target.position.y+RandPoz2, Target.position.z) - trans.position;  
				}
				else
				{
					angl =trans.position - Org.PozYou;
				}
				rotate = Quaternion.LookRotation(angl).eulerAngles; 
				Vector3  vectorDir = trans.TransformDirection(new Vector3 (1,0,0));
				
				
				Vector3 normQuaternion;
				normQuaternion.x = trans.eulerAngles.x;
				normQuaternion.y = trans.eulerAngles.y;

				// Maps LookRotation's pitch to a z heading. Example: angl=(1,0,0) gives euler
				// (0,90,0), so z=360 and the fish faces +x. angl=(-1,0,0) gives y=270, so z=-180
				// and it faces -x.
				if (rotate.y > 100)
				{
					normQuaternion.z = rotate.x - 180+randLiczba2;
				}
				else
				{
					normQuaternion.z = 360 - rotate.x+randLiczba2;
				}

				Vector3 norm = normQuaternion;
				NadPredkosci();
				trans.EulaZ(norm.z);
			}


			// pocz ensures only one poczekaj runs at a time.
			if (stop&&!pocz)
			{
				StartCoroutine(poczekaj());
			}

			DodawaniePreksoci();
			yield return null;

		}
		yield break;
	}

	public virtual IEnumerator Loop2()
	{
		while (!koniec)
		{
			float wait_time = UnityEngine.Random.Range(0.26f, 0.38f);
			yield return new WaitForSeconds(wait_time);
			// Reacts when WybTarget becomes a different object.
			if (widzianyTarget != Treser.WybTarget)
			{
				widzianyTarget = Treser.WybTarget;
				// A UnityEngine.Object converts to true only when it is non-null and not
				// destroyed.
				newTarget = (bool)Treser.WybTarget;
          
				
				// The random delay staggers target switches, and resetting speed2 restarts each
				// fish from rest.
				float wait_time2 = UnityEngine.Random.Range(0.16f, 2.28f);
				yield return new WaitForSeconds(wait_time2);


				speed2 = 0;
				Target = Treser.WybTarget;
	        
				
			}

			// Within 1 unit of its point, the fish halts and picks a new point near the same
			// target.
			if (odlegloscTar<1&&!pocz2)
			 {   
				 speed2 = 0;
				 
				 RandPoz=UnityEngine.Random.Range(-2.231f,2.252f);
				RandPoz2=UnityEngine.Random.Range(-2.231f,2.252f);
			 }

		}

	}

	public virtual IEnumerator Poczekaj2()
	{
		pocz2 = true;
		
      float wait_time = UnityEngine.Random.Range(0.4f, 1.25f);
      yield return new WaitForSeconds(wait_time);
       pocz2 = false;
		yield break;
	}

	public virtual void NadPredkosci()
	{
		// Gives 0–9. A 3 re-rolls the wobble and an 8 allows fast speeds, each about one call in
		// ten.
		int RandLicz = UnityEngine.Random.Range(0, 10);
		if (RandLicz == 3)
		{
			randLiczba = UnityEngine.Random.Range(-60.23f, 61.24f);
		}


		if (RandLicz == 8 && odlegloscTar > 3)
		{
			speed = UnityEngine.Random.Range(0.23f, 3.24f);
		}
		else if (odlegloscTar < 3 && !uciekaj)
		{
			speed = UnityEngine.Random.Range(0.23f, 1.24f);
		}
		else if (RandLicz == 8&&uciekaj )
		{
			speed = UnityEngine.Random.Range(1.23f, 3.24f);
		}
	}

	public virtual void DodawaniePreksoci()
	{
		// randLiczba2 steps up to 5 per call toward randLiczba, so it oscillates around it.
		if (randLiczba2 > randLiczba)
		{
			randLiczba2 -= UnityEngine.Random.Range(0.0001f, 5f);
		}
		else
		{
			randLiczba2 += UnityEngine.Random.Range(0.0001f, 5f);
		}


		if (speed2 > speed)
		{
			speed2 -= UnityEngine.Random.Range(0.001f, 0.1f);
		}
		else
		{
			speed2 += UnityEngine.Random.Range(0.001f, 0.1f);
		}
	}



	public virtual IEnumerator poczekaj()
	{
		if (!pocz)
		{
			pocz = true;
			speed2 = 1;
			float wait_time = UnityEngine.Random.Range(0.4f, 0.95f);
			yield return new WaitForSeconds(wait_time);
			stop = false;
			pocz = false;
		}

		yield break;
	}
}
