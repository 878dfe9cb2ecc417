/*
 * Models a breakable physics object that samples its own velocity every half second while on
 * screen. Collisions with certain layers turn that velocity into an impact strength, which either
 * breaks the object at once or adds a hit until the hit limit is passed. Breaking (Dostalem)
 * notifies skr or spawns a particle object, releases coins through monKont, monKont3 or Org,
 * starts explosions by object type, plays a random break sound and deactivates the object. Reset
 * restores the position, rotation, color, physics state and hit limit captured in Awake, so Awake
 * must have run first.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Cos : MonoBehaviour {

	public float SilaWytrzymImpaktu;		//Przy ilu Newtonach zaczyna przechodzic w stan rozlicia
	/// <summary>
	/// Fixed at 2: an impact above 4 breaks the object at once, and one above 0.5 counts as a hit.
	/// </summary>
	float silaRozbicia = 2;					// Przy ilu Newtonach rozpadnie sie momentalnie
	public float iloscMonet = 1;			
	public Transform trans;
	public bool widzialny=false;			//Obiek na ekranie tak czy nie

	public Vector3 oldVelocity;
	public Vector3 NewVelocity;	//Predkosc
	public Rigidbody myRig;
	public Cos KolSkryCos;

	public float imapktSila =0;		// aktualnie panujaca sila impaktu
	public float liczbaKolizji = 0;
	public float liczbaKolWytrzym = 3;
	public float liczbaKolWPocz = 0;

	public tk2dSprite tk;
	public GameObject b;
	public GameObject[] monKont;
	public GameObject[] monKont3;
	public GameObject skr;

	public bool opoznienie = false;

	public bool ifTv = false;
	public bool ifGaz = false;
	public bool ifLodowka = false;
	public bool ifPralka = false;

	public bool ifTvKill = false;
	public GameObject PartTvKill;

	public GameObject bombCos;
	public bombCos bombCosS;

	public GameObject Czastka1;
	public GameObject Czastka2;

	public float tvZapalnik = 1;

	public bool reset = false;

	public Vector3 pozStart;
	public Quaternion rotStart;
	public bool opz = false;
	public Color myColor;

	public GameObject boomLod;
	public AudioClip audioBreak;
	public GameObject ASource1;
	public GameObject ASource2;
	public GameObject ASource3;
	public Transform myParent;

	public 	wLocieKill WlocieSkr;

	public bool petlaRozp = false;
	public virtual void Awake()
	{
		trans = this.gameObject.transform;
		tk = this.gameObject.GetComponent<tk2dSprite>();
		pozStart = transform.localPosition;
		rotStart = transform.rotation;
		b.SetActive(false);
		// Keeps the starting hit limit so Reset can restore it after OnTriggerEnter has lowered
		// liczbaKolWytrzym.
		liczbaKolWPocz = liczbaKolWytrzym;
		myColor = tk.color;
		// Stored so Reset can reattach the object; this line needs the object to have a parent, or
		// it throws.
		myParent = this.gameObject.transform.parent.gameObject.transform;
	}
	// Use this for initialization
	public virtual void Start () {
		myRig = this.gameObject.GetComponent<Rigidbody>();
		b.SetActive(false);
		liczbaKolizji=0;
		myRig.velocity = new Vector3(0,0,0);
	}

	public virtual void FixedUpdate()
	{

	}
	public virtual void Reset()
	{

		petlaRozp=false;
		this.GetComponent<Rigidbody>().isKinematic=false;
		trans.rotation = rotStart;
		trans.localPosition = pozStart ;
		this.GetComponent<Rigidbody>().useGravity = true;
		this.GetComponent<Rigidbody>().velocity = new Vector3(0,0,0);
		this.GetComponent<Rigidbody>().angularVelocity = new Vector3(0,0,0);
		liczbaKolizji = 0;
		NewVelocity = new Vector3(0,0,0);
		tvZapalnik = 1;
		imapktSila=0;
		tk.color = myColor;
		liczbaKolWytrzym = liczbaKolWPocz;
		opz = false;
		this.gameObject.transform.parent = myParent;
	}

	public virtual void Update()
    {
		// Starts a coroutine every frame, but the opz flag makes all calls return at once except
		// one per half second.
		if(this.gameObject.activeSelf)StartCoroutine(SprVeloc());	
    }		

	public virtual void LiczbaKolLiczbaWytrz()  //4-0 -> 3-0 -> 2-0 -> 1-0 -> dostalem
	{
		// Example: with a limit of 3, the fourth counted hit (4 > 3) breaks the object and clears
		// the count.
		if(liczbaKolizji > liczbaKolWytrzym ) { Dostalem();	liczbaKolizji = 0; }
	}
	public virtual IEnumerator SprVeloc()  //PrzelicznikImpactu ok
	{
		if(opz == false)
		{
			opz = true;
		if(widzialny == true)
		{
		if(this.gameObject.GetComponent<Rigidbody>().velocity.magnitude > 0.1f)
		{
			// NewVelocity lags by one sample: it takes the previous reading while oldVelocity
			// takes the current one.
			NewVelocity = oldVelocity;
			oldVelocity = myRig.velocity;
		}else
		{
			NewVelocity = new Vector3(0,0,0);
		}	
		}else
		{
			NewVelocity = new Vector3(0,0,0);
		}
		yield return new WaitForSeconds(0.5f);

		opz = false;

		}
    }
	
	public virtual void PrzeliImpact(Vector3 contactNewVelocity)  // Ok
	{
		float deltaVelXINFO =  NewVelocity.x - contactNewVelocity.x;
		// Multiplying by its own sign gives the absolute difference.
		deltaVelXINFO *= Mathf.Sign(deltaVelXINFO);

		float deltaVelYINFO =  NewVelocity.y - contactNewVelocity.y;
		deltaVelYINFO *= Mathf.Sign(deltaVelYINFO);


		
		// The z axis is ignored. Example: NewVelocity (3,-2,0) against zero gives 5, and with
		// SilaWytrzymImpaktu 1 the result is 4.
		float deltaVelNew = deltaVelXINFO + deltaVelYINFO;

		float impStreng = deltaVelNew * 1;

		impStreng *= Mathf.Sign(impStreng);

		float sumaWspok = impStreng - SilaWytrzymImpaktu;

		imapktSila = sumaWspok;
	}
		
	public virtual IEnumerator OnCollisionEnter(Collision other)
	{
		// && binds tighter than ||, so layers 17 and 8 count only while the sampled velocity is
		// nonzero. Layer 19 counts whenever the other object has a Rigidbody.
		if(other.gameObject.layer ==17 && NewVelocity != new Vector3(0,0,0) || other.gameObject.layer == 8 && NewVelocity != new Vector3(0,0,0) || other.gameObject.GetComponent<Rigidbody>() != null && other.gameObject.layer == 19)
		{
			PrzeliImpact(new Vector3(0,0,0));
		// Example: 4.5 is above 4 and breaks the object. 1 is above 0.5, so it counts a hit and
		// darkens each color channel by 0.2.
		if(imapktSila > silaRozbicia*2)
		{
			Dostalem();
		}else if(imapktSila > silaRozbicia/4)
		{
			liczbaKolizji += 1;
			LiczbaKolLiczbaWytrz();
			tk.color = new Color(tk.color.r-0.2f,tk.color.g-0.2f,tk.color.b-0.2f,1);
			if(SilaWytrzymImpaktu >= 5)
			{
				b.SetActive(true);	
				// The b object flashes for 0.05 s, and only on objects with SilaWytrzymImpaktu of
				// at least 5.
				yield return new WaitForSeconds(0.05f);
				b.SetActive(false);
			}
		}
		}
		if(other.gameObject.layer == 16 && NewVelocity != new Vector3(0,0,0) && ifTvKill == false)
		{
			PrzeliImpact(new Vector3(0,0,0));
			// The limit is checked before any hit is counted. A strong hit breaks both this object
			// and the other, while a medium hit breaks only the other.
			LiczbaKolLiczbaWytrz();
		if(imapktSila > silaRozbicia*2)
			{
				Dostalem();
				if(other.gameObject != null)other.gameObject.SendMessage("Dostalem");
			}else if(imapktSila > silaRozbicia/4)
			{
				other.gameObject.SendMessage("Dostalem");
			}
		}

	}
	public virtual void OnTriggerEnter(Collider other) //Robi dmaage Przy wejsciu na lodówkę
	{
		if(other.gameObject.layer ==10)
		{
			// Contact with layer 10 lowers the limit instead of counting a hit, so the stored hits
			// exceed it sooner.
			liczbaKolWytrzym--;
			LiczbaKolLiczbaWytrz();
			tk.color = new Color(tk.color.r-0.2f,tk.color.g-0.2f,tk.color.b-0.2f,1);

			b.SetActive(true);
			// b is switched on and off within the same frame.
			b.SetActive(false);
		}else if(other.gameObject.layer ==20)
		{
			Dostalem();
		}
	}
	
	public virtual void Dostalem() // Uaktywniacz koncowy gdy byl OnCollsionEnter
	{
		liczbaKolizji = 0;
		b.SetActive(false);
		if(ifTvKill == false)
		{
		skr.SendMessage("Rozbity", trans.position);
		}else if(ifTvKill == true)
		{
			Instantiate(PartTvKill, trans.position, trans.rotation);
		}
			if(iloscMonet == 1)
			{
				// The index cycles through 0 to 4 before use, so monKont needs at least five
				// entries.
				if(Org.IDMMonKont < 4)Org.IDMMonKont ++; else Org.IDMMonKont =0;
				
				monKont[Org.IDMMonKont].SendMessage("Rozbij", trans.position);

			}else if(iloscMonet == 3)
			{
				monKont3[Org.IDMMonKont3].SendMessage("Rozbij", trans.position);
				Org.monKont3F();
			}else if( iloscMonet == 6)
			{
				Org.SejfPoz = this.transform.position;
				Org.monKontF();
			}

        if(ifTv==true)
		{
			Org.TvKount ++;

			bombCos.SetActive(false);
			bombCos.transform.position = trans.position;
			bombCos.SetActive(true);
			bombCosS.start = true;

			Org.Boom3size = 1.5f;
			Org.Boom3Poz = trans.position;
			Org.Boom3();
		}
		if(ifGaz == true)
		{
			Org.Boom3size = 2f;
			Org.Boom3Poz = trans.position;
			Org.Boom3();
		}
		if(ifLodowka==true)
		{
			Instantiate(boomLod, trans.position, trans.rotation);
		}

		// Deactivating also stops Update, and with it velocity sampling, until the object is
		// activated again.
		this.gameObject.SetActive(false);

		NewVelocity = new Vector3(0,0,0);
		if(audioBreak != null)
		{
			// The integer Range excludes its upper bound, so this picks 1, 2 or 3, one per audio
			// source.
			int rand= UnityEngine.Random.Range(1,4);

			if(rand ==1)
			{
			ASource1.GetComponent<AudioSource>().clip = audioBreak;
			ASource1.GetComponent<AudioSource>().Play();
			}
			else if(rand==2)
			{
			ASource2.GetComponent<AudioSource>().clip = audioBreak;
			ASource2.GetComponent<AudioSource>().Play();
			}
			else if(rand==3)
			{
			ASource3.GetComponent<AudioSource>().clip = audioBreak;
			ASource3.GetComponent<AudioSource>().Play();
			}

		}
		if(ifPralka ==true)
		{
			Instantiate(Czastka1, trans.position, trans.rotation);
			Instantiate(Czastka2, trans.position, trans.rotation);
		}
	}
	public virtual void OnBecameInvisible()
	{
		widzialny = false;
	}
	public virtual void OnBecameVisible() 
    {
		widzialny = true;
	}
}
