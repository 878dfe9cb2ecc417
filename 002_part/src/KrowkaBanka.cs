/*
 * Turns a physics prop into a breakable object that drops coins and effects. While it is visible,
 * SprVeloc samples the rigidbody velocity into NewVelocity. The collision and trigger handlers
 * turn that value into an impact through PrzeliImpact. Strong impacts call Dostalem at once;
 * medium ones darken the sprite and count toward the tolerance checked in LiczbaKolLiczbaWytrz.
 * Dostalem reports to Org, spawns coins, blasts and particles by the type flags, plays a random
 * break sound and destroys the object; Reset returns it to its Awake pose.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class KrowkaBanka : MonoBehaviour {
	
	public LozkoUfo LozkoUfoSkr;
	/// <summary>
	/// Subtracted from every impact in PrzeliImpact; at 5 or more, medium hits also flash object b.
	/// </summary>
	public float SilaWytrzymImpaktu =  0;
	/// <summary>
	/// Impacts above twice this (4) break the object; impacts above a quarter of it (0.5) count as
	/// a medium hit.
	/// </summary>
	private float silaRozbicia = 2;
	/// <summary>
	/// Dostalem pays out coins only for 1, 3 or 6.
	/// </summary>
	public float iloscMonet = 1;
	public Transform trans;
	public bool widzialny;
	public Vector3 oldVelocity;
	public Vector3 NewVelocity;
	public Rigidbody myRig;
	public float imapktSila;
	
	public float liczbaKolizji;
	/// <summary>
	/// Number of hits tolerated before breaking; a layer 10 trigger lowers it by one, and Reset
	/// restores the Awake copy kept in liczbaKolWPocz.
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
	public bool petlaRozp;
	
	public bool NieRozwPodlogi;
	
	
	public void Awake () {
		trans = gameObject.transform;
		
		pozStart = transform.localPosition;
		rotStart = transform.rotation;
		b.SetActive(false);
		liczbaKolWPocz = liczbaKolWytrzym;
	}
	
	public void Start () {
		myRig = gameObject.GetComponent<Rigidbody>();
		b.SetActive(false);
		
		liczbaKolizji = 0;
		
		myRig.velocity = Vector3.zero;
		myRig.sleepAngularVelocity = 0;
	}
	
	public void Reset () {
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
	
	public void Update () {}
	
	/// <summary>
	/// With tolerance 3, hits one to three leave the count at or below 3, and the fourth gives 4
	/// &gt; 3 and breaks the object. For a visible TV whose count is one short of the tolerance,
	/// the loop lowers tvZapalnik by 0.5 per second each frame; setting petlaRozp makes later calls
	/// skip the loop.
	/// </summary>
	public IEnumerator LiczbaKolLiczbaWytrz () {
		bool a = true;
		
		if (liczbaKolizji > liczbaKolWytrzym) {
			Dostalem();
			liczbaKolizji = 0;
		}
		
		if (!petlaRozp) {
			while (widzialny == a && (ifTv == a && (liczbaKolizji + 1) == liczbaKolWytrzym)) {
				tvZapalnik = tvZapalnik - 0.5f * Time.deltaTime;
				petlaRozp = true;
				yield return null;
			}
		}
		if (tvZapalnik <= 0) {
			tvZapalnik = 1;	
		}
	}
	
	/// <summary>
	/// Each half second, oldVelocity takes the current velocity and NewVelocity the previous
	/// sample, so NewVelocity lags one step. At speed 0.1 or less NewVelocity is zeroed, and
	/// velocity-gated contacts then do nothing.
	/// </summary>
	public IEnumerator SprVeloc () {
		bool b = true;
		widzialny = true;
		
		while (widzialny == b) {
			if (GetComponent<Rigidbody>().velocity.magnitude > 0.1f) {
				NewVelocity = oldVelocity;
				oldVelocity = myRig.velocity;
			}
			else {
				NewVelocity = Vector3.zero;
			}
			yield return new WaitForSeconds (0.5f);
		}
	}
	
	/// <summary>
	/// Impact is |dx| + |dy| between NewVelocity and the argument, minus SilaWytrzymImpaktu, stored
	/// in imapktSila. Callers pass zero, so NewVelocity (3, -2, 0) with tolerance 0 gives 5, which
	/// is above 4 and breaks the object.
	/// </summary>
	public void PrzeliImpact (Vector3 contactNewVelocity) {
		
		float roznica = NewVelocity.x - contactNewVelocity.x;
		roznica *= Mathf.Sign(roznica);
		
		float roznica2 = NewVelocity.y - contactNewVelocity.y;
		roznica2 *= Mathf.Sign(roznica2);
		
		float sumaRoznic = roznica + roznica2;
		
		float motionImpact = sumaRoznic * 1;
		motionImpact *= Mathf.Sign(motionImpact);
		
		float silaImpaktu = motionImpact - SilaWytrzymImpaktu;
		
		imapktSila = silaImpaktu;
	}
	
	public IEnumerator OnCollisionEnter (Collision other) {
		
		// Layer 17 or 8 contacts count only while NewVelocity is nonzero; layer 19 contacts count
		// whenever that object has a rigidbody.
		if ((other.gameObject.layer == 17 && NewVelocity != Vector3.zero) || (other.gameObject.layer == 8 && NewVelocity != Vector3.zero || (other.gameObject.GetComponent<Rigidbody>() != null && other.gameObject.layer == 19))) {
			
			PrzeliImpact(Vector3.zero);
			if (imapktSila > silaRozbicia * 2) {
				Dostalem();
			}
			//nie roznosi skrzynki
			else if (imapktSila > silaRozbicia/4) {      
				liczbaKolizji = liczbaKolizji + 1;
				
				StartCoroutine(LiczbaKolLiczbaWytrz());
				
				tk.color = new Color(tk.color.r - 0.2f, tk.color.g - 0.2f, tk.color.b - 0.2f, 1f);
				
			//kod na "pekanie"
				if (SilaWytrzymImpaktu >= 5) {
					b.SetActive(true);
						
					yield return new WaitForSeconds (0.05f);
					
					b.SetActive(false);
				}
			}
		
		}
	}
	
	public void OnTriggerEnter (Collider other) {
		bool a = true;
		
		// A layer 10 trigger costs one point of tolerance instead of adding a hit, darkens the
		// sprite, shows b and deactivates the other object.
		if (other.gameObject.layer == 10) {
			liczbaKolWytrzym = liczbaKolWytrzym - 1;
			
			StartCoroutine(LiczbaKolLiczbaWytrz());
			
			
			tk.color = new Color(tk.color.r - 0.2f, tk.color.g - 0.2f, tk.color.b - 0.2f, 1f);
			b.SetActive(true);
			if (NieRozwPodlogi == a) {
				b.SetActive(false);
				Org.instance.YouSkr.BedzieBoom = false;
			}
			other.gameObject.SetActive(false);
		}
		
		else if (other.gameObject.layer == 20) {
			Dostalem();
		}
		
		else if (other.gameObject.layer == 16 && NewVelocity != Vector3.zero && ifTvKill != true) {
			// When moving into a layer 16 object, unless ifTvKill is set, this sends that object
			// Dostalem on any impact above 0.5; above 4 this object breaks too.
			PrzeliImpact(Vector3.zero);
			
			StartCoroutine(LiczbaKolLiczbaWytrz());
			if (imapktSila > silaRozbicia * 2) {
				Dostalem();
				if (other.gameObject != null) {
					other.gameObject.SendMessage("Dostalem");
				}
				
			}
			else if (imapktSila > silaRozbicia/4) {
				other.gameObject.SendMessage("Dostalem");
				print("zabijamEnemyMeblem");
			}
		}
	}
	public void Dostalem () {
		bool bIf = true;
		
		liczbaKolizji = 0;
		
		b.SetActive(false);
		if (ifTvKill != bIf) {
			Org.instance.skrCos[skrId].Rozbity(trans.position);
		}
		else if (ifTvKill == bIf) {
			Instantiate(PartTvKill, trans.position, trans.rotation);
		}
		
		if (iloscMonet == 1) {
			// IDMMonKont cycles 0 to 4 before it indexes MonKont1, so after 4 the next break uses
			// 0.
			if (Org.IDMMonKont < 4) {			//ustawienie groszy
				Org.IDMMonKont++;
			}
			else {
				Org.IDMMonKont = 0;
			}
			Org.instance.MonKont1[(int)Org.IDMMonKont].SendMessage("Rozbij", trans.position);
			
		}
		else if (iloscMonet == 3) {
			Org.instance.MonKont3[(int)Org.IDMMonKont3].SendMessage("Rozbij", trans.position);
			Org.monKont3F();
		}
		else if (iloscMonet == 6) {
			Org.SejfPoz = transform.position;
			Org.monKontF();
		}
		
		
		// TVs move Org's shared BombCosObj here, re-enable it with start set and call Boom3 at
		// size 1.5; gas objects use size 2.
		if (ifTv == bIf) {
			Org.TvKount++;
			Org.BombCosObj.SetActive(false);
			Org.BombCosObj.transform.position = trans.position;
			Org.BombCosObj.SetActive(true);
			bombCosS = (bombCos)Org.BombCosObj.GetComponent(typeof(bombCos));
			bombCosS.start = bIf;
			Org.Boom3size = 1.5f;
			Org.Boom3Poz = trans.position;
			Org.Boom3();
		}
		if (ifGaz == bIf) {
			Org.Boom3size = 2f;
			Org.Boom3Poz = trans.position;
			Org.Boom3();
		}
		if (ifLodowka == bIf) {
			Instantiate(boomLod, trans.position, trans.rotation);
		}
		
		Destroy(gameObject);
		NewVelocity = Vector3.zero;
		
		if (audioBreak != null) {
			// The integer Random.Range excludes its upper bound, so lsr is 1, 2 or 3, one per
			// shared audio source.
			int lsr = Random.Range(1, 4);
			if (lsr == 1) {
				Org.Asource1.GetComponent<AudioSource>().clip = audioBreak;
				Org.Asource1.GetComponent<AudioSource>().Play();
			}
			else if (lsr == 2) {
				Org.Asource2.GetComponent<AudioSource>().clip = audioBreak;
				Org.Asource2.GetComponent<AudioSource>().Play();
			}
			else if (lsr == 3) {
				Org.Asource3.GetComponent<AudioSource>().clip = audioBreak;
				Org.Asource3.GetComponent<AudioSource>().Play();
			}
		}
		
		if (ifPralka == bIf) {
			Instantiate(Czastka1, trans.position, trans.rotation);
			Instantiate(Czastka2, trans.position, trans.rotation);
		}
	}
	
	/// <summary>
	/// Leaving view ends the SprVeloc loop and zeroes NewVelocity.
	/// </summary>
	public void OnBecameInvisible () {
		widzialny = false;
		NewVelocity = Vector3.zero;
	}
	public void OnBecameVisible () {
		if (widzialny == false) {
			StartCoroutine(SprVeloc());
		}
	}
}
