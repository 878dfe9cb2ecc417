/*
 * Breakable furniture prop. While the prop is on screen, a loop samples its velocity. Collisions
 * and trigger contacts turn that sample into an impact strength, which either counts as a hit (the
 * sprite darkens) or breaks the prop at once. Dostalem performs the break: it spawns effects,
 * releases coins through the shared Org pools, advances mission counters in Achiv, plays a sound
 * and destroys the object. Awake must run before Reset, because it captures the pose Reset
 * restores. Start applies per-name tuning after one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Cos_new : MonoBehaviour {

	public float SilaWytrzymImpaktu;
	/// <summary>
	/// Base break threshold: an impact above 2×2 = 4 breaks the prop, and one between 2/4 = 0.5 and
	/// 4 counts as a hit.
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
	public float liczbaKolWytrzym = 3;
	public float liczbaKolWPocz;
	public tk2dSprite tk;
	public GameObject b;
	public bool opoznienie;

	public bool ifTv;
	public bool ifGaz;
	public bool ifLodowka;
	public bool ifPralka;

	public bool ifTvKill = false;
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
	public int skrId = 0;

	public bool petlaRozp = false;
	public bool NieRozwPodlogi;
	public int ilosRozwImpetu = 3;
	public int ImpetWytrzm = -2;
	/// <summary>
	/// Stays at -100 until Start finishes its one-second wait, so the weak-impact branch in
	/// OnCollisionEnter can practically not fire before then.
	/// </summary>
	int WytrzymImpetu = -100;
	bool szafa = false;
	bool zabEnemy = false;

	
	public virtual void Awake (){
		
		trans = gameObject.transform;
		pozStart = transform.localPosition;
		rotStart = transform.rotation;
		b.SetActive (false);
		liczbaKolWPocz = liczbaKolWytrzym;
		myRig = gameObject.GetComponent<Rigidbody>();
	}


	/// <summary>
	/// Clears motion and hit count. Then, after one second, it overrides ImpetWytrzm and the hit
	/// limit for a few exact object names; any other name keeps its inspector values. For example,
	/// CC_Sejf ends with 6 hits and ImpetWytrzm 0.
	/// </summary>
	public virtual IEnumerator  Start (){
		b.SetActive (false);
		liczbaKolizji = 0;
		myRig.velocity = Vector3.zero;
		myRig.angularVelocity = Vector3.zero;
		WytrzymImpetu = -100;
		yield return  new WaitForSeconds (1);
		// Writing both fields keeps liczbaKolWPocz equal to the limit, so Reset restores the tuned
		// value.
		if (base.name == "CC_Stolek") {
			ImpetWytrzm = -4;
			liczbaKolWPocz = liczbaKolWytrzym = 5;
		} else if (base.name == "CC_pralka") {
			ImpetWytrzm = 0;
			liczbaKolWPocz = liczbaKolWytrzym = 5;
		} else if (base.name == "CC_Stol") {
			ImpetWytrzm = -5;
			liczbaKolWPocz = liczbaKolWytrzym = 3;
		} else if (base.name == "CC_MalaSfka") {
			ImpetWytrzm = -3;
		} else if (base.name == "CC_Sejf") {
			liczbaKolWPocz = liczbaKolWytrzym = 6;
			ImpetWytrzm = 0;
		} else if (base.name == "CC_gaz") {
			liczbaKolWPocz = liczbaKolWytrzym = 4;
			ImpetWytrzm = 0;
		} else if (base.name == "CC_duzaSzafka") {
			szafa = true;
			liczbaKolWPocz = liczbaKolWytrzym = 4;
			ImpetWytrzm = -2;
		} else if (base.name == "CC_TV1") {
			liczbaKolWPocz = liczbaKolWytrzym = 4;
			ImpetWytrzm = -1;
		}
		WytrzymImpetu = ImpetWytrzm;
	}
	
	/// <summary>
	/// Puts the prop back at the pose captured in Awake, zeroes motion and impact, restores colour,
	/// hit limit and parent.
	/// </summary>
	public virtual void  Reset (){
		this.GetComponent<Rigidbody>().isKinematic = false;
		this.trans.rotation = rotStart;
		this.trans.localPosition = pozStart;

		this.GetComponent<Rigidbody>().velocity = Vector3.zero;
		this.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;

		liczbaKolizji = 0;

		NewVelocity = Vector3.zero;
		tvZapalnik = 1;

		imapktSila = 0;
		tk.color = myColor;

		liczbaKolWytrzym = liczbaKolWPocz;
		opz = false;
		gameObject.transform.parent = myParent;
	}

	public virtual void  Update (){
	}

	
	
	/// <summary>
	/// Breaks the prop once hits exceed the limit; with a limit of 3, the fourth counted hit calls
	/// Dostalem.
	/// </summary>
	public virtual IEnumerator  LiczbaKolLiczbaWytrz (){
		
		
		if(liczbaKolizji > liczbaKolWytrzym)
		{
			Dostalem ();
			liczbaKolizji = 0;
			
		}
		if(petlaRozp == false)
		{
			// A visible TV that is one hit short of its limit counts tvZapalnik down by 0.5 per
			// second, which takes two seconds from 1 to 0.
			while(widzialny && ifTv && (liczbaKolizji+1) == liczbaKolWytrzym)
			{
				tvZapalnik -= 0.5f*Time.deltaTime;
				petlaRozp = true;
				yield return null;
			}
		}
		
		// The fuse value is set back to 1 once it has run out.
		if(tvZapalnik <= 0)
		{
			tvZapalnik = 1;
		}
	}

	
	/// <summary>
	/// Samples every 0.5 s while visible. NewVelocity receives the previous sample, so it lags by
	/// one step. Below 0.1 it is zeroed, and the collision checks treat that as "not moving".
	/// </summary>
	public virtual IEnumerator  SprVeloc (){
		
		widzialny = true;
		while( widzialny == true )
		{
			if ((myRig.velocity).magnitude > 0.1f)
			{
				NewVelocity = oldVelocity;
				oldVelocity = myRig.velocity;
			} 
			else 
			{
				NewVelocity = Vector3.zero;
			}
			yield return new WaitForSeconds (0.5f);
		}
	}
	
	/// <summary>
	/// Adds the absolute X and Y velocity differences and subtracts SilaWytrzymImpaktu. With
	/// NewVelocity (3,-4,0), a zero contact velocity and a resistance of 2, the result is 3+4-2 =
	/// 5, which is above 4, so the prop breaks.
	/// </summary>
	public virtual void  PrzeliImpact ( Vector3  contactNewVelocity  ){
		
	
		float  axisXDifferent = (NewVelocity.x - contactNewVelocity.x);
		axisXDifferent *= Mathf.Sign(axisXDifferent);
		float axisYDifferent = (NewVelocity.y - contactNewVelocity.y);
		axisYDifferent *= Mathf.Sign(axisYDifferent);
		
		float  nowaSumaKierunkow = axisXDifferent + axisYDifferent;
		
		float  znak = nowaSumaKierunkow * 1;
		znak *= Mathf.Sign(znak);
		
		float roznicaWytrzymalosciiImpaktu = znak - SilaWytrzymImpaktu;
		imapktSila = roznicaWytrzymalosciiImpaktu;
	}
	
	
	public virtual IEnumerator  OnCollisionEnter ( Collision other  ){
		
		petlaRozp = true;
		
		// Only layers 17 and 8 while moving, or any rigidbody on layer 19 regardless of motion,
		// are considered.
		if((other.gameObject.layer == 17 && NewVelocity != Vector3.zero) || (other.gameObject.layer == 8 && NewVelocity != Vector3.zero)
		   || (other.gameObject.GetComponent<Rigidbody>() != null && other.gameObject.layer == 19))
		{
			PrzeliImpact (Vector3.zero);
			
			// A weak impact, at or below WytrzymImpetu, flashes b for 0.05 s. This can happen at
			// most ilosRozwImpetu times, and only while b is not already active.
			if(imapktSila <= WytrzymImpetu && b.activeSelf == false && ilosRozwImpetu > 0)
			{
				ilosRozwImpetu--;
				
				if(GetComponent<Rigidbody>().useGravity)
				{
					b.SetActive(true);
				}
				liczbaKolizji += 1;
				
				yield return new WaitForSeconds(0.05f);
				b.SetActive(false);
			}
			else if(imapktSila > silaRozbicia*2f)
			{
				Dostalem ();
			}
			else if(imapktSila <= silaRozbicia*2f &&  imapktSila > silaRozbicia/4f){
				liczbaKolizji += 1;
				StartCoroutine(LiczbaKolLiczbaWytrz ());
				Color newColor = this.tk.color;
				if(newColor.r > 0.5f)
				{
					// Each counted hit darkens the sprite by 0.1 per channel until red reaches
					// 0.5.
					this.tk.color = new Color(this.tk.color.r-0.1f,this.tk.color.g-0.1f,this.tk.color.b-0.1f,1);
				}
				
				if(SilaWytrzymImpaktu >= 5 && GetComponent<Rigidbody>().useGravity == true)
				{
					b.SetActive (true);
					yield return new WaitForSeconds(0.05f);
					b.SetActive(false);
				}
			}
		}
		petlaRozp = false;
	}
	

	public virtual void  OnTriggerEnter ( Collider other   ){
		if(other.gameObject.layer == 10)
		{
			// A layer-10 contact lowers the hit limit by one instead of adding a hit, then
			// consumes the other object. b is switched off again before the method returns.
			liczbaKolWytrzym -= 1;
			StartCoroutine(LiczbaKolLiczbaWytrz ());
			Color newColor = this.tk.color;
			if(newColor.r > 0.5f)
			{
				this.tk.color = new Color(this.tk.color.r-0.1f,this.tk.color.g-0.1f,this.tk.color.b-0.1f,1);
			}
			if(GetComponent<Rigidbody>().useGravity)
			{
				b.SetActive(true);
			}
			
			
			if(NieRozwPodlogi== true)
			{
				b.SetActive (false);
				Org.instance.YouSkr.BedzieBoom = false;
			}
			
			b.SetActive (false);
			other.gameObject.SetActive(false);
		}
		else 
			if(other.gameObject.layer == 20)
			{
				Dostalem ();
			}
			else if(other.gameObject.layer == 16)
			{
					// For layer 16, a strong impact breaks both this prop and the other object.
					// Otherwise, a falling prop with vertical velocity below -0.1 tells the other
					// object Dostalem, but only once per prop (zabEnemy).
					if(NewVelocity != Vector3.zero)
					{

						if(!ifTvKill)
						{
						PrzeliImpact (Vector3.zero);
						StartCoroutine(LiczbaKolLiczbaWytrz ());

						if(imapktSila > silaRozbicia*2f)
						{
							Dostalem ();
							if(other.gameObject != null)
							{
								other.gameObject.SendMessage("Dostalem");
							}
						}
						else if(GetComponent<Rigidbody>().velocity.y < -0.1f && zabEnemy == false)
						{
							other.gameObject.SendMessage("Dostalem");
							print("zabijamEnemyMeblem");
							zabEnemy = true;
						}
						}
					}
			}
	}
	
	/// <summary>
	/// Each mission loop scans the drawn missions for its id. The mis flags make each mission
	/// handler run at most once per call, even if the id appears twice.
	/// </summary>
	public virtual void  Dostalem (){
		
		bool mis35 = false;
		bool mis11 = false;
		bool mis8 = false;
		if(szafa == true)
		{
			for(int i = 0; i <= Achiv.instance.WylosowaneMis.Length -1; i++)
			{
				if(Achiv.instance.WylosowaneMis[i] == 35){
					if(Achiv.instance.MisjeDoOsiag[35] == false && mis35 == false)
					{
						Mision35();
						mis35 = true;
					}
				}
			}
		}


		liczbaKolizji = 0;
		b.SetActive (false);


		if(ifTvKill == false)
		{
		Org.instance.skrCos[skrId].Rozbity(trans.position);
		}
		else if(ifTvKill == true)
		{
			Instantiate(PartTvKill,trans.position, trans.rotation);		
		}

		
		
		// The single-coin index cycles 0..4: it is advanced before use, and 4 wraps to 0.
		if(iloscMonet == 1)
		{
			if(Org.IDMMonKont < 4)
			{
				Org.IDMMonKont += 1;
			}
			else 
			{
				Org.IDMMonKont = 0;
			}

			
			Org.instance.MonKont1[Org.IDMMonKont].SendMessage ("Rozbij", trans.position);
		}
		else if(iloscMonet == 3)
		{
			
			Org.instance.MonKont3[Org.IDMMonKont3].SendMessage ("Rozbij", trans.position);
			Org.monKont3F ();
		}
		else if (iloscMonet == 6)
		{
			
			// The coin count of 6 records the prop position in Org.SejfPoz before calling
			// Org.monKontF.
			Org.SejfPoz = this.transform.position; 
			
			Org.monKontF ();
			for(int i = 0; i <= Achiv.instance.WylosowaneMis.Length -1; i++)
			{
				if(Achiv.instance.WylosowaneMis[i] == 11 ){
					if(Achiv.instance.MisjeDoOsiag[11] == false && mis11 == false)
					{
						Mision11();
						mis11 = true;
					}
				}
			}
		}
		
		if(ifTv == true)
		{
			Org.TvKount ++;
			Org.instance.Mision22 ++;
			
			
			for(int i = 0; i <= Achiv.instance.WylosowaneMis.Length -1; i++)
			{
				if(Achiv.instance.WylosowaneMis[i] == 8){
					if(Achiv.instance.MisjeDoOsiag[8] == false && mis8 == false)
					{
						Mision8();
						mis8 = true;
					}
				}
			}
			
			
			// The object is deactivated before it is moved and reactivated, which restarts it at
			// the TV's position.
			Org.BombCosObj.SetActive (false);
			Org.BombCosObj.transform.position = trans.position;
			Org.BombCosObj.SetActive (true);
			Org.instance.BombCosObjS.start = true;
			
			Org.Boom3size = 1.5f;
			Org.Boom3Poz = trans.position;
			Org.Boom3 ();
		}
		if(ifGaz == true)
		{
			
			Org.Boom3size = 2;
			Org.Boom3Poz = trans.position;
			Org.Boom3 ();
		}
		if(ifLodowka == true)
		{
			Instantiate(boomLod, trans.position, trans.rotation);
		}
		if(audioBreak != null)
		{
			// Range(1,4) with integer arguments returns 1, 2 or 3, picking one of the three audio
			// sources.
			int losA = Random.Range(1,4);	
			if(losA == 1)
			{
				Org.Asource1.GetComponent<AudioSource>().clip = audioBreak;
				Org.Asource1.GetComponent<AudioSource>().Play ();
			}
			else if(losA == 2)
			{
				Org.Asource2.GetComponent<AudioSource>().clip = audioBreak;
				Org.Asource2.GetComponent<AudioSource>().Play ();
			}
			else if(losA == 3)
			{
				Org.Asource3.GetComponent<AudioSource>().clip = audioBreak;
				Org.Asource3.GetComponent<AudioSource>().Play ();
			}
			
		}
		
		if(ifPralka == true)
		{
			Instantiate(Czastka1,trans.position, trans.rotation);
			Instantiate(Czastka2, trans.position, trans.rotation);			
		}


		
		// Destroy takes effect at the end of the frame, so the line after it still runs.
		Destroy (gameObject);
		
		NewVelocity = Vector3.zero;
	}
	
	public virtual void  Mision8 (){
		// TvKount has already been incremented by Dostalem. At 10 or more, the mission flag is set
		// and the whole flag array is saved.
		if(Org.TvKount >= 10)
		{
			Achiv.instance.MisjeDoOsiag[8] = true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}
	
	public virtual void  Mision11 (){
		Org.instance.Mision11 ++;
		if(Org.instance.Mision11 >= 10)
		{
			Achiv.instance.MisjeDoOsiag[11] = true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}
	
	public virtual void  Mision35 (){

			// The counter only advances while WybranySPlayerObj[6] is selected.
			if(Org.instance.WybranySPlayerObj[6] == true)
			{
				Org.instance.Mision35 ++;
				if(Org.instance.Mision35 >= 10)
				{
					Achiv.instance.MisjeDoOsiag[35] = true;
					Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
				}
			}

	}

	public virtual void  OnBecameInvisible (){
		widzialny = false;
		NewVelocity = Vector3.zero;
	}
	
	public virtual void  OnBecameVisible (){
		// The sampling loop is only started when widzialny is false; SprVeloc then sets it to
		// true.
		if(widzialny == false)
		{
			StartCoroutine(SprVeloc ());
		}
	}

	
}
