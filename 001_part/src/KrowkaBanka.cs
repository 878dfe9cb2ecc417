/*
 * Breakable physics prop that tracks its own speed while on screen and turns hard hits into damage
 * or destruction. Becoming visible starts SprVeloc, which samples the Rigidbody so that
 * NewVelocity holds the previous sample. The collision and trigger handlers feed that value into
 * PrzeliImpact and compare the result with silaRozbicia. Medium hits count toward liczbaKolWytrzym
 * through LiczbaKolLiczbaWytrz, while strong hits or too many counted hits call Dostalem, which
 * spawns debris, coins, explosions and sound through the shared Org state before destroying the
 * object. Reset restores the pose and counters recorded in Awake.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KrowkaBanka : MonoBehaviour {

	public LozkoUfo LozkoUfoSkr;
	
	public float SilaWytrzymImpaktu;
	/// <summary>
	/// Break threshold: an impact above 4 (twice this value) destroys the object, and one above 0.5
	/// (a quarter of it) only counts as a hit.
	/// </summary>
	float silaRozbicia = 2;
	public float iloscMonet = 1;
	
	public Transform trans;
	
	public bool widzialny;
	
	public Vector3 oldVelocity;
	
	public Vector3 NewVelocity;
	public Rigidbody myRig;

	public float imapktSila;
	public float liczbaKolizji;
	/// <summary>
	/// Hits tolerated before breaking; Awake copies it to liczbaKolWPocz so that Reset can restore
	/// it after layer-10 triggers have lowered it.
	/// </summary>
	public float liczbaKolWytrzym = 3;
	public float liczbaKolWPocz;
	
	public tk2dSprite tk;
	public GameObject b;

	public bool opoznienie;
	
	public bool ifTv;
	public bool ifGaz;
	public bool ifLodowka;
	public bool ifPralka;
	public bool ifTvKill;
	public GameObject PartTvKill;
	
	public GameObject bombA;
	public bombCos bombCosS;
	
	public GameObject Czastka1;
	public GameObject Czastka2;
	
	
	public float tvZapalnik = 1;
	public bool reset;
	public Vector3 pozStart;
	public Quaternion rotStart;
	
	public bool opz;
	public Color myColor;
	public GameObject boomLod;
	
	public AudioClip audioBreak;

	public Transform myParent;
	
	public wLocieKill WlocieSkr;
	public int skrId;
	
	public virtual void Awake(){
		trans = gameObject.transform;
		pozStart = transform.localPosition;
		rotStart = transform.rotation;
		b.SetActive(false);
		liczbaKolWPocz = liczbaKolWytrzym;
	}
	
	// Use this for initialization
	public virtual void Start () {
		
		myRig = gameObject.GetComponent<Rigidbody>();
		
		b.SetActive(false);
		
		liczbaKolizji = 0;
		
	
		myRig.velocity = Vector3.zero;
		myRig.sleepAngularVelocity = 0;
	}
	
	public virtual void Reset(){
		GetComponent<Rigidbody>().isKinematic = false;
		trans.rotation = rotStart;
		trans.localPosition = pozStart;
		GetComponent<Rigidbody>().velocity = Vector3.zero; 
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero; 
		liczbaKolizji = 0;
		NewVelocity = Vector3.zero;
		tvZapalnik = 1;
		imapktSila = 0;
		tk.color = myColor;
		liczbaKolWytrzym = liczbaKolWPocz;
		opz = false;
		gameObject.transform.parent = myParent;
	}
	
	public bool petlaRozp;
	public bool NieRozwPodlogi;
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public virtual IEnumerator LiczbaKolLiczbaWytrz(){
		// The test is strictly greater, so with liczbaKolWytrzym 3 the object breaks on the fourth
		// counted hit, when liczbaKolizji reaches 4.
		if(liczbaKolizji > liczbaKolWytrzym){
			Dostalem();
			liczbaKolizji = 0;
		}
		
		// For a TV that is visible and exactly one hit short of breaking (count 2 of 3),
		// tvZapalnik drains by 0.5 per second, one step per frame. petlaRozp is set inside the
		// loop and this class never clears it.
		if(!petlaRozp){
			while (widzialny && ifTv && liczbaKolizji + 1 == liczbaKolWytrzym){
	
				tvZapalnik -= 0.5f * Time.deltaTime;
				petlaRozp = true;
				yield return null;
	
			}
		}
		// This is only checked after the loop exits, and it refills the fuse to 1 once it has run
		// out.
		if(tvZapalnik <= 0){
			tvZapalnik = 1;
		}
	}

	public virtual IEnumerator SprVeloc(){
		// The first wait delays setting widzialny, and the second lets the body settle before
		// sampling starts; the loop ends when OnBecameInvisible clears widzialny.
		yield return new WaitForSeconds(0.25f);
		widzialny = true;
		yield return new WaitForSeconds(0.25f);
		while(widzialny){
			
			if(GetComponent<Rigidbody>().velocity.magnitude > 0.1f){
				// NewVelocity takes the previous sample, so it lags the body by one 0.5 s step.
				// Below a speed of 0.1 it is zeroed, which makes the collision handlers ignore the
				// contact.
				NewVelocity = oldVelocity;
				oldVelocity = myRig.velocity;
			}else{
				NewVelocity = Vector3.zero;
			}
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	public virtual void PrzeliImpact(Vector3 contactNewVelocity){
			// The impact is |dx| + |dy| between NewVelocity and the argument, minus
			// SilaWytrzymImpaktu, with z ignored. Callers pass zero, so with NewVelocity (3, -2,
			// 0) and SilaWytrzymImpaktu 0.5 the result is 4.5, which is above 4, and the object
			// breaks.
			float dirX = NewVelocity.x - contactNewVelocity.x;
			dirX *= Mathf.Sign(dirX);
			float dirY = NewVelocity.y - contactNewVelocity.y;
			dirY *= Mathf.Sign(dirY);
			float dir = dirX + dirY;
			float oles = dir * 1;
			oles *= Mathf.Sign(oles);

			float ole = oles - SilaWytrzymImpaktu;
			imapktSila = ole;
	}

	
	public virtual IEnumerator OnCollisionEnter(Collision other){
		
		// && binds tighter than ||, so layers 17 and 8 need a non-zero NewVelocity, while layer 19
		// only needs the other object to have a Rigidbody.
		if(other.gameObject.layer == 17 && NewVelocity != Vector3.zero || (other.gameObject.layer == 8) && NewVelocity != Vector3.zero 
		|| (other.gameObject.GetComponent<Rigidbody>() != null && other.gameObject.layer == 19)){

			PrzeliImpact(Vector3.zero);

			if(imapktSila > silaRozbicia*2){
				Dostalem();
				
			}else if(imapktSila > silaRozbicia/4){
				// A medium hit counts toward durability and darkens the sprite by 0.2 per channel,
				// so the damage stays visible until Reset restores myColor.
				liczbaKolizji++;
				StartCoroutine(LiczbaKolLiczbaWytrz());
				
				tk.color = new Color(tk.color.r  - 0.2f, tk.color.g - 0.2f,tk.color.b - 0.2f,1);
				
				// Only sturdy objects (SilaWytrzymImpaktu of 5 or more) flash b for 0.05 s; making
				// OnCollisionEnter a coroutine is what allows this wait.
				if(SilaWytrzymImpaktu >=5){
					b.SetActive(true);
					yield return new WaitForSeconds(0.05f);
					b.SetActive(false);
				}
			}
		}
		// When this object hits layer 16, a strong impact breaks both objects and a medium one
		// only sends Dostalem to the other object; TV-kill objects skip this branch.
		if(other.gameObject.layer == 16 && NewVelocity != Vector3.zero && !ifTvKill){
			
			PrzeliImpact(Vector3.zero);
			StartCoroutine(LiczbaKolLiczbaWytrz());
				if(imapktSila > silaRozbicia*2){
					Dostalem();
					
					if(other.gameObject != null){
					other.gameObject.SendMessage("Dostalem");
					}
				}else if(imapktSila > silaRozbicia/4){
					
					other.gameObject.SendMessage("Dostalem");
					print("zabijamEnemyMeblem");
				}
			
		}
		yield return 0;
	}


	public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.layer == 10){
			// A layer-10 trigger lowers the tolerance instead of counting a hit, and the trigger
			// object is then deactivated.
			liczbaKolWytrzym--;
			StartCoroutine(LiczbaKolLiczbaWytrz());
			
			tk.color = new Color(tk.color.r - 0.2f, tk.color.g - 0.2f,tk.color.b - 0.2f,1);
			
			
			b.SetActive(true);
			// With NieRozwPodlogi set, b is hidden again at once and
			// Org.instance.YouSkr.BedzieBoom is cleared.
			if(NieRozwPodlogi){
				b.SetActive(false);
				Org.instance.YouSkr.BedzieBoom = false;
			}
		
			other.gameObject.SetActive(false);
		}else if(other.gameObject.layer == 20){
			// Layer 20 destroys the object regardless of its speed.
			Dostalem();
		}
		else if(other.gameObject.layer == 16 && NewVelocity != Vector3.zero && !ifTvKill){
			
			PrzeliImpact(Vector3.zero);
			
			StartCoroutine(LiczbaKolLiczbaWytrz());
			if(imapktSila > silaRozbicia*2){
				Dostalem();
				
				if(other.gameObject != null){
				other.gameObject.SendMessage("Dostalem");
				}
			}else if(imapktSila > silaRozbicia/4){
				other.gameObject.SendMessage("Dostalem");
				print("zabijamEnemyMeblem");
			}
		}
	}
	
	
	
	public virtual void Dostalem(){
		liczbaKolizji = 0;
		

		
		b.SetActive(false);

		
		// Debris comes from the shared Org.instance.skrCos entry at skrId, or from a new
		// PartTvKill instance for TV-kill objects.
		if(!ifTvKill) Org.instance.skrCos[skrId].Rozbity(trans.position);
		else if(ifTvKill){
			 Instantiate(PartTvKill, trans.position, trans.rotation);}
		
			// Coin payout depends on iloscMonet. A value of 1 rotates Org.IDMMonKont through 0 to
			// 4 and sends Rozbij to that slot; 3 uses the current MonKont3 slot and then calls
			// monKont3F; 6 stores the position for monKontF. Any other value pays no coins.
			if(iloscMonet ==1){
			if(Org.IDMMonKont < 4) {Org.IDMMonKont++;}
			else {Org.IDMMonKont = 0;}
			Org.instance.MonKont1[Org.IDMMonKont].SendMessage("Rozbij", trans.position);
			}else if(iloscMonet == 3){
				Org.instance.MonKont3[Org.IDMMonKont3].SendMessage("Rozbij" , trans.position);
				Org.monKont3F();
			}else if(iloscMonet == 6){
				Org.SejfPoz = transform.position;
				Org.monKontF();
			}
			
		if(ifTv){
				// The shared BombCosObj is moved here and switched off and on again so that it
				// restarts at this spot.
				Org.TvKount++;
				Org.BombCosObj.SetActive(false);
				Org.BombCosObj.transform.position = trans.position;
				Org.BombCosObj.SetActive(true);
				bombCosS = (bombCos)Org.BombCosObj.GetComponent(typeof(bombCos));
				bombCosS.start = true;
				Org.Boom3size = 1.5f;
				Org.Boom3Poz = trans.position;
				Org.Boom3();
		}
		
		if(ifGaz){
				Org.Boom3size = 2;
				Org.Boom3Poz = trans.position;
				Org.Boom3();
		}
		
		if(ifLodowka){
				Instantiate(boomLod, trans.position, trans.rotation);
		}
		
		// Unity destroys the object at the end of the frame, so the audio and particle steps below
		// still run.
		Destroy(gameObject);
		NewVelocity = Vector3.zero;
		
		if(audioBreak != null){
			// Integer Random.Range excludes the upper bound, so id is 1, 2 or 3, which spreads
			// break sounds over three shared sources.
			int id = Random.Range(1,4);
			if(id==1){
			Org.Asource1.GetComponent<AudioSource>().clip = audioBreak;
			Org.Asource1.GetComponent<AudioSource>().Play();
			}else if(id==2){
			Org.Asource2.GetComponent<AudioSource>().clip = audioBreak;
			Org.Asource2.GetComponent<AudioSource>().Play();
			}else if(id==3){
			Org.Asource3.GetComponent<AudioSource>().clip = audioBreak;
			Org.Asource3.GetComponent<AudioSource>().Play();
			}
		}
		
		if(ifPralka){
				
				Instantiate(Czastka1, trans.position, trans.rotation);
				Instantiate(Czastka2, trans.position, trans.rotation);
		}
		
		
	}
	
	public virtual void OnBecameInvisible(){
		// Zeroing NewVelocity stops off-screen contacts from dealing damage, and clearing
		// widzialny ends the SprVeloc loop.
		widzialny = false;
		NewVelocity = Vector3.zero;
	}
	
	public virtual void OnBecameVisible(){
		if(!widzialny){
		StartCoroutine(SprVeloc());}
	}
	
}
