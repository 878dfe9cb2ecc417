/*
 * A breakable physics prop. While on screen it samples its velocity, and on each collision or
 * trigger it turns that velocity into an impact strength. Weak hits are counted, darken the sprite
 * and flash the broken effect, and strong hits break it at once. Breaking runs Dostalem, which
 * uses shared Org objects for scatter, coins, explosions and sound, advances mission counters,
 * then destroys the object. Start tunes the per-name limits after a one-second delay, and Reset
 * restores the captured pose, colour and hit limit.
 */
using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class Cos_new : MonoBehaviour  {

	public  float SilaWytrzymImpaktu; 	//jak mocno rzucic musi zeby sie rozbil
	private float silaRozbicia = 2; 	// jaka musi byc roznica z predkosci zeby sie rozbilo
	
	public	float iloscMonet = 1;                // ile monet dostajemy 
	public Transform trans;              
	public bool widzialny;
	/// <summary>
	/// NewVelocity trails oldVelocity by one SprVeloc sample, and it is zero whenever the object is
	/// slow or off screen, which turns off the layer 17 and 8 collision checks.
	/// </summary>
	public Vector3 oldVelocity;
	public Vector3 NewVelocity;
	public Rigidbody myRig;
	public float imapktSila; 	 //jaki bedzie impakt 
	
	public float liczbaKolizji; //liczba kolizji do naliczenia przez co sie rozbije
	public float liczbaKolWytrzym = 3; // co ile kolizji sie rozbije
	/// <summary>
	/// A copy of the hit limit taken in Awake and Start, so Reset can undo falls that lower
	/// liczbaKolWytrzym.
	/// </summary>
	public float liczbaKolWPocz;
	
	public tk2dSprite tk;
	public GameObject b; // broken effect
	
	public bool opoznienie;
	
	public bool ifTv;
	public bool ifGaz;
	public bool ifLodowka;
	public bool ifPralka;
	
	public 	bool ifTvKill;
	public 	GameObject PartTvKill;
	
	public  GameObject bombA;
	
	public	bombCos bombCosS;
	
	public 	GameObject Czastka1; // prefab czastek nafty itp
	public 	GameObject Czastka2; // prefab czastek trocin itp
	
	
	/// <summary>
	/// Drains at 0.5 per second in LiczbaKolLiczbaWytrz while a TV is one hit from breaking, and
	/// goes back to 1 once it reaches zero.
	/// </summary>
	public 	float tvZapalnik = 1;
	
	public bool reset;

	public Vector3 pozStart; // do resetu
	public Quaternion rotStart; // do resetu
	
	public bool opz; // chroni przed podwojnym pokazaniem piorek
	
	public Color myColor;
	
	public GameObject boomLod;
	public AudioClip audioBreak;
	
	public Transform myParent;
	
	public wLocieKill WlocieSkr;
	/// <summary>
	/// An index into Org.instance.skrCos that chooses which scatter handler Dostalem calls.
	/// </summary>
	public int skrId;
	
	/// <summary>
	/// Once set, later LiczbaKolLiczbaWytrz calls skip the TV drain loop for as long as it stays
	/// true.
	/// </summary>
	public bool petlaRozp;
	
	public bool NieRozwPodlogi = false;
	
	/// <summary>
	/// Unity does not serialize private fields, so silaRozbicia and WytrzymImpetu keep these
	/// values; inspector values can replace the public ones.
	/// </summary>
	public Cos_new(){
			silaRozbicia = 2;
			iloscMonet = 1;
			liczbaKolWytrzym = 3;
			tvZapalnik = 1;
			ilosRozwImpetu = 3;
			ImpetWytrzm = -2;
			WytrzymImpetu = -100;
	}
	
	public  void  Awake (){
		trans = gameObject.transform;
		// The position is stored as local and the rotation as world, and Reset writes them back
		// the same way.
		pozStart = transform.localPosition;
		rotStart = transform.rotation;
		b.SetActive(false);
		liczbaKolWPocz =    liczbaKolWytrzym;
		myRig = gameObject.GetComponent<Rigidbody>();
	}
	
	/// <summary>
	/// Set by Start only for CC_duzaSzafka, and it makes Dostalem check mission 35.
	/// </summary>
	private bool szafa;
	
	
	// bugi spowodowane przez kule
	
	public int ilosRozwImpetu = 3;
	/// <summary>
	/// The per-name weak-impact threshold that Start copies into WytrzymImpetu after its delay.
	/// </summary>
	public int ImpetWytrzm = -2;
	
	private int WytrzymImpetu = -100;

	/// <summary>
	/// Limits the falling-furniture kill in OnTriggerEnter to a single message, and Reset does not
	/// clear it.
	/// </summary>
	private bool zabEnemy;
	
	public  IEnumerator  Start (){
	b.SetActive(false);
		liczbaKolizji = 0;
		
		myRig.velocity = Vector3.zero;
		myRig.angularVelocity = Vector3.zero;
		// With -100 here, the weak-impact branch of OnCollisionEnter can only run if
		// SilaWytrzymImpaktu is 100 or more, so it is off for the first second.
		WytrzymImpetu = -100; // szybkie rozbico dla kul
		yield return new WaitForSeconds(1f); // zasloniete bylo typowa sytuacja ze czasem rozbiwalo do czasu kiedy sie tv osadzilo
		// bugi impetu spowodowane przez kule
		if(gameObject.name == ("CC_Stolek")){
			ImpetWytrzm = -4;
			liczbaKolWPocz = liczbaKolWytrzym = 5;
		} 
		else if(gameObject.name == ("CC_pralka")){
			ImpetWytrzm = 0;
			liczbaKolWPocz = liczbaKolWytrzym = 5;
		}
		else if(gameObject.name == ("CC_Stol")){
			ImpetWytrzm = -5;
			liczbaKolWPocz = liczbaKolWytrzym = 3;
		}
		else if(gameObject.name == ("CC_MalaSfka")){
			ImpetWytrzm = -3;
		}
		else if(gameObject.name == ("CC_Sejf")){
			liczbaKolWPocz = liczbaKolWytrzym = 6;
			ImpetWytrzm = 0;
		}
		else if(gameObject.name == ("CC_gaz")){
			liczbaKolWPocz = liczbaKolWytrzym = 4;
			ImpetWytrzm = 0;
		}
		else if(gameObject.name == ("CC_duzaSzafka")){ //wdyma sie w cielo
		szafa = true;
			liczbaKolWPocz = liczbaKolWytrzym = 4;
			ImpetWytrzm = -2;
		}
		else if(gameObject.name == ("CC_TV1")){ // wpierdala sie w sciane
			liczbaKolWPocz = liczbaKolWytrzym = 4;
			ImpetWytrzm = -1;
		}
		 // Names not listed above keep the ImpetWytrzm they already had, -2 by default.
		 WytrzymImpetu = ImpetWytrzm;
	}
	
	public virtual void  Reset (){
		GetComponent<Rigidbody>().isKinematic = false;
		trans.rotation = rotStart;
		trans.localPosition = pozStart;
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		liczbaKolizji =     0;
		NewVelocity =   Vector3.zero;
		tvZapalnik =    1;
		imapktSila = 0;
		tk.color = myColor;
		// ilosRozwImpetu, zabEnemy and petlaRozp are not restored here.
		liczbaKolWytrzym = liczbaKolWPocz;
		
		opz =   false;
		
		gameObject.transform.parent = myParent;
	}
	
	public virtual void Update(){
	}
	
	public virtual IEnumerator  LiczbaKolLiczbaWytrz (){
		// Strictly greater: with a limit of 3, the fourth counted hit breaks the object.
		if(liczbaKolizji > liczbaKolWytrzym)
		{Dostalem();liczbaKolizji = 0;}
		
		if(!petlaRozp){
				while(widzialny == true && ifTv == true && liczbaKolizji + 1 == liczbaKolWytrzym){
					//regulacja tv
					tvZapalnik-=0.5f*Time.deltaTime;
					petlaRozp = true;
					yield return null;
				}
		
		}
		
		// The loop takes two seconds of drain to reach zero, and this line then restores the fuse.
		if(tvZapalnik <= 0) tvZapalnik =    1;
	}
	
	public virtual IEnumerator  SprVeloc (){// sprawdza predkosc obiektu
		widzialny = true;
		// Each wake-up takes half a second, so the loop ends on the first wake after
		// OnBecameInvisible clears widzialny.
		while(widzialny == true)
		{
			if(myRig.velocity.magnitude >0.1f)
			{
				NewVelocity =   oldVelocity;
				oldVelocity =   myRig.velocity;
			}
			else NewVelocity =  Vector3.zero;
			yield return new WaitForSeconds(0.5f);
		}
	}
	
	public virtual void PrzeliImpact ( Vector3 contactNewVelocity  ){ // badza predkosc
		var x = NewVelocity.x - contactNewVelocity.x;
		x*= Mathf.Sign(x);
		var y = NewVelocity.y - contactNewVelocity.y;
		y*= Mathf.Sign(y);
		// Z is ignored. For example, NewVelocity (3,-4,0) with SilaWytrzymImpaktu 2 gives 3+4-2 =
		// 5.
		var imp = x+y;
		var finimpact = imp*1;
		finimpact*=Mathf.Sign(finimpact);// jesli ujemne to ustawia sie daniej
		var dodatniimpact = finimpact - SilaWytrzymImpaktu;
		imapktSila = dodatniimpact;
		
	}
	
	public virtual IEnumerator   OnCollisionEnter ( UnityEngine.Collision other  ){
		// && binds tighter than ||, so layers 17 and 8 need a nonzero NewVelocity, while a
		// rigidbody on layer 19 always passes.
		if(other.gameObject.layer == 17 && NewVelocity != Vector3.zero || other.gameObject.layer == 8 && NewVelocity != Vector3.zero || other.gameObject.GetComponent<Rigidbody>() != null && other.gameObject.layer == 19){
			
			PrzeliImpact(Vector3.zero);
			
			// bugi spowodowane kulami.  Duzo efektow jak kula w obiekt wjerzdza
			if(imapktSila <= WytrzymImpetu){
				// Spends one of the ilosRozwImpetu charges. Only the activation depends on
				// gravity, while the counted hit and the deactivation always happen.
				if( b.activeSelf == false && ilosRozwImpetu >0){
					ilosRozwImpetu-=1;
					if(GetComponent<Rigidbody>().useGravity == true)
					b.SetActive(true);
					liczbaKolizji+=1; // faktyczny wygrzym w tej metodzie
					// Because this runs as a coroutine, the yield delays the break checks below by
					// 0.05 seconds.
					yield return new WaitForSeconds(0.05f);
					b.SetActive(false);}}
			
			
			
			
			// With silaRozbicia 2, an impact above 4 breaks the object, for example 5. An impact
			// above 0.5 and up to 4, for example 1, only counts a hit.
			if(imapktSila > silaRozbicia*2)
				Dostalem();		// rozbije sie jak da mu sie za szybko kule itp
				else if(imapktSila > silaRozbicia/4)
					{
						liczbaKolizji += 1;		// tylko zabarwienie 
							StartCoroutine(LiczbaKolLiczbaWytrz());
						// Each counted hit takes 0.1 from every channel until red falls to 0.5 or
						// below, and Reset restores myColor.
						if(tk.color.r >0.5f)
							tk.color = new Color(tk.color.r-0.1f,tk.color.g-0.1f,tk.color.b-0.1f,1);
					
						if(	SilaWytrzymImpaktu >= 5 && GetComponent<Rigidbody>().useGravity == true)
							{
								b.SetActive(true);
								yield return new WaitForSeconds(0.05f);
								b.SetActive(false);
								
						}
					}
				
			
		}
		
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){ // wykrywa czy spadl
		if(other.gameObject.layer == 10){
			// A fall lowers the limit, so fewer later hits are needed. The trigger object is
			// deactivated at the end so this runs only once.
			liczbaKolWytrzym-=1;	// doplata za upadek
				StartCoroutine(LiczbaKolLiczbaWytrz());
						if(tk.color.r >0.5f)
							tk.color = new Color(tk.color.r-0.1f,tk.color.g-0.1f,tk.color.b-0.1f,1);
							
			if(GetComponent<Rigidbody>().useGravity == true)
				b.SetActive(true);
			// b ends up inactive in both branches. The only difference is that NieRozwPodlogi also
			// clears BedzieBoom on Org.instance.YouSkr.
			if(NieRozwPodlogi == true)
					{b.SetActive(false);
					Org.instance.YouSkr.BedzieBoom = false;}
			else
				b.SetActive(false);
			other.gameObject.SetActive(false);
		}
		else if (other.gameObject.layer == 20) // bienie pokazanie dronu
		    	Dostalem();
		else if(other.gameObject.layer == 16 && NewVelocity != Vector3.zero && !ifTvKill){ // wykrywam czy dostali babcia i badam sile
						
							PrzeliImpact(Vector3.zero);
							StartCoroutine(LiczbaKolLiczbaWytrz());
						if(imapktSila > silaRozbicia*2){
						Dostalem();
						
						if(other.gameObject != null)
							other.gameObject.SendMessage("Dostalem") ; // wszystkie obiekty zabija babcie i dziadka
						
					} else if( GetComponent<Rigidbody>().velocity.y < -0.1f && zabEnemy == false){
					other.gameObject.SendMessage("Dostalem");
						print("zabijamEnemyMeblem");
						zabEnemy = true;
					}}
						
		
	}
	
	public virtual void  Dostalem (){ // perfekcyjnie rozbity obiekt :)
		if(szafa == true){
			var misped = false; 
			// misped stops Mision35 from running more than once, even if mission 35 is drawn
			// several times.
			for(int i = 0;i <=Achiv.instance.WylosowaneMis.Length-1;i++){
		 		if(Achiv.instance.WylosowaneMis[i]== 35 &&Achiv.instance.MisjeDoOsiag[35] == false && misped == false)
		 		{Mision35(); misped = true;} 
		 	}
		}
		
		liczbaKolizji =     0;	// reset zeby zaczelo sie liczyc
		b.SetActive(false);		// wylacza mozliwosc rozpadania
		if (ifTvKill == false)
			Org.instance.skrCos[skrId].Rozbity(trans.position);
		else if(ifTvKill == true){
			Instantiate(PartTvKill, trans.position, trans.rotation);
		}
		
		// liczenie monet
		if( iloscMonet == 1 ){
			// Round-robin over MonKont1 slots 0 to 4. The index moves first and wraps from 4 to 0,
			// so after index 2 the coin at slot 3 is used.
			if(Org.IDMMonKont >= 4)	Org.IDMMonKont = 0;
			else Org.IDMMonKont+=1;
			Org.instance.MonKont1[(int)Org.IDMMonKont].SendMessage("Rozbij",trans.position);}	// moneta mala
		else if(iloscMonet == 3){Org.instance.MonKont3[(int)Org.IDMMonKont3].SendMessage("Rozbij",trans.position); Org.monKont3F();} // moneta duza
		else if(iloscMonet == 6){Org.SejfPoz = transform.position; Org.monKontF();	 // sejf wali do gestych monetek
			var missped = false; 
			for(int i = 0;i <=Achiv.instance.WylosowaneMis.Length-1;i++){
		 		if(Achiv.instance.WylosowaneMis[i]== 11 &&Achiv.instance.MisjeDoOsiag[11] == false && missped == false)
		 		{Mision11(); missped = true;} 
		 	}}
		// uaktywnianie efektow
		
		if(ifTv == true)
		{
			Org.TvKount++;
			Org.instance.Mision22 = Org.instance.Mision22 + 1; // liczba odstrzalowanych tv
			var missped = false; 
			for(int i = 0;i <=Achiv.instance.WylosowaneMis.Length-1;i++){
		 		if(Achiv.instance.WylosowaneMis[i]==8 &&Achiv.instance.MisjeDoOsiag[8] == false && missped == false)
		 		{Mision8(); missped = true;} 
		 	}
			// Turning the object off before the move and back on after it re-enables it at the new
			// position.
			Org.BombCosObj.SetActive(false);
			Org.BombCosObj.transform.position = trans.position;
			Org.BombCosObj.SetActive(true);
			
			Org.instance.BombCosObjS.start = true;
		Org.Boom3size = 1.5f;
		Org.Boom3Poz = trans.position;
		Org.Boom3();
		}
		if(ifGaz == true){
		Org.Boom3size = 2;
		Org.Boom3Poz = trans.position;
		Org.Boom3();
		
		}
		
		if(ifLodowka == true)
			Instantiate(boomLod, trans.position, trans.rotation);
		
		if(audioBreak != null)
		{int i = UnityEngine.Random.Range(1,4);
			if(i == 1)
			{  
				Org.Asource1.GetComponent<AudioSource>().clip = audioBreak;
				Org.Asource1.GetComponent<AudioSource>().Play();
			}
			else if(i == 2)
			{Org.Asource2.GetComponent<AudioSource>().clip = audioBreak; 
			Org.Asource2.GetComponent<AudioSource>().Play();}
			else if(i == 3)
			{Org.Asource3.GetComponent<AudioSource>().clip = audioBreak;
			 Org.Asource3.GetComponent<AudioSource>().Play();}
			
			
		}
		
		if(ifPralka == true)
			{
				Instantiate(Czastka1, trans.position, trans.rotation);
				Instantiate(Czastka2, trans.position, trans.rotation);
			}// wygrzymaj czastek!
		// Unity removes the object at the end of the frame, so the line below still runs.
		Destroy(gameObject);
		
		NewVelocity = Vector3.zero;
		
		
			
		
	
	}
	
	public virtual void Mision8(){
		 // Only checks the total: Dostalem has already incremented TvKount before calling this.
		 if(Org.TvKount >= 10){
		 	Achiv.instance.MisjeDoOsiag[8] = true;
		 	Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		 }}
	public virtual void Mision11(){
		 Org.instance.Mision11 = Org.instance.Mision11 + 1;
		 if(Org.instance.Mision11 >= 10){
		 	Achiv.instance.MisjeDoOsiag[11] = true;
		 	Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		 }
	 }
	 public virtual void Mision35(){
	 	// Counts toward mission 35 only while WybranySPlayerObj[6] is true.
	 	if(Org.instance.WybranySPlayerObj[6] == true){
		 Org.instance.Mision35 = Org.instance.Mision35 + 1;
		 if(Org.instance.Mision35 >= 10){
		 	Achiv.instance.MisjeDoOsiag[35] = true;
		 	Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		 }
	 }}
	public virtual void  OnBecameInvisible (){
		
		widzialny = false;
		
		NewVelocity = Vector3.zero;
		
	}
	
	public virtual void  OnBecameVisible (){
		// SprVeloc sets widzialny straight away, so a visibility event while the loop is already
		// running starts no second loop.
		if(widzialny == false)
			StartCoroutine(SprVeloc());
		
	}
	public virtual void Main(){
	}
}
