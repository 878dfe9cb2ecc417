/*
 * Steers one fish inside the rectangle stored in Treser. It heads toward a target with a random
 * offset, flees from Org.PozYou, and is pulled in and destroyed when that point gets within 0.45.
 * Start waits one frame, then runs two coroutines: Loop sets the heading and speed every frame,
 * and Loop2 re-rolls offsets and swaps targets every 0.26–0.38 s. Update moves it, or nudges it
 * back inside the bounds, and FixedUpdate turns it away from obstacles in maska. Shared flags
 * (stop, pocz, pocz2, uciekaj, zabita) pass state between these loops.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rybkaSz : MonoBehaviour {

	public Transform trans;
	
	public LayerMask maska;
	
	public bool koniec = false;
	
	public bool stop= false;
	public Transform newTargetObj;
	public Transform Target;
	public float dot;
	public Vector3 rotate;
	public float randLiczba = 0.0f;
	public float randLiczba2 = 0.0f;
	public float speed = 0.0f;
	public float speed2 = 0.0f;
	
	public bool pocz = false;
	public Transform PlayerPoz;
	public float odleglosc = 0.0f;
	public float odlegloscTar = 0.0f;
	public bool uciekaj = false;
	public bool pocz2 = false;
	public float RandPoz = 0.0f;
	public float RandPoz2 = 0.0f;
	
	public bool newTarget = false;
	public TresRybek Treser;
	public bool zjedzone = false;
	public bool szukaj = false;
	public bool Szukam = false;
	public AudioClip CrupSound;
	public bool zabita = false;
	public virtual IEnumerator Start() {
	// Random offset added to the target position, so the fish aims near its target rather than at
	// it.
	RandPoz = Random.Range(- 2.23f,2.25f);
	RandPoz2 = Random.Range(- 2.23f,2.25f);
	trans = transform;
	// Yielding one frame delays both loops and the registration with Treser until after the first
	// frame.
	yield return null;
	StartCoroutine (Loop());
	StartCoroutine (Loop2());
	Treser.ZlaRybka = gameObject.transform;
	CrupSound = Resources.Load("blopFish", typeof(AudioClip)) as AudioClip;
	}
	
	public virtual void Szukaj() {
	var SzukajTrue = false;
	Szukam = true;
	var ilosc = 0;
	for (int i = 0; i <= Treser.Rybki.Length-1; i++)
	{
	// Only the first non-null entry becomes the target. For example, [null, A, B] gives A.
	if (!SzukajTrue & Treser.Rybki[i] != null) {
		Target = Treser.Rybki[i];
		SzukajTrue = true;
		speed2 = 1;
	}
	if (Treser.Rybki[i] == null) {
		ilosc = ilosc+1;
		// zjedzone is set only when every entry is null. That stops later Szukaj calls from Loop.
		if (ilosc >= Treser.Rybki.Length) zjedzone = true;
		}
	}
	}
	
	public virtual void FixedUpdate() {
	var forward = trans.TransformDirection(new Vector3(1,0,0));
	Debug.DrawRay(trans.position, forward, Color.green, 0.2f); 
	RaycastHit hit;
	 // Probes 0.02 units along local +x, which is the direction Move travels.
	 if (Physics.Raycast(trans.position, forward, out hit, 0.02f, maska)) {
		Vector3 difference = hit.point-trans.position;
	        difference = difference.normalized;
		
		float dot1 = Vector3.Angle(trans.up, hit.normal.normalized);
		
		// Integer Range excludes 4, so the result is 1, 2 or 3, and the extra 180° turn happens
		// one time in three.
		var Rotacja = Random.Range(1,4);
		
		if (Rotacja == 2) dot1 = dot1+180;
		
		var rotation = Quaternion.AngleAxis(dot1, new Vector3(0,0,1));
		
		trans.rotation = rotation * trans.rotation;
		// stop freezes steering in Loop until the poczekaj coroutine clears it.
		stop = true;
		}
	}
	
	public virtual void Update() {
	
	// Inside the Treser rectangle the fish swims. Outside it, one axis per frame is corrected by
	// 0.1, with x checked before y.
	if (trans.position.x > Treser.PozXLewo & trans.position.x < Treser.PozXPrawo &			trans.position.y < Treser.PozYgora & trans.position.y > Treser.PozYdol) {
		Move();
		return;
	}
	
	if (trans.position.x < Treser.PozXLewo)
	{
	trans.position = new Vector3((trans.position.x+0.1f),trans.position.y,trans.position.z);
	return;
	}
	if (trans.position.x > Treser.PozXPrawo)
	{
	trans.position = new Vector3(trans.position.x-0.1f,trans.position.y,trans.position.z);
	return;
	}	
	if (trans.position.y > Treser.PozYgora)
	{
	trans.position = new Vector3(trans.position.x,trans.position.y-0.1f,trans.position.z);
	return;
	}
	if (trans.position.y < Treser.PozYdol)
	{
	trans.position = new Vector3(trans.position.x,trans.position.y+0.1f,trans.position.z);
	return;
	}
	}
	
	public virtual void Move() {
		// Moves along local +x, so the z rotation set in Loop alone decides the heading.
		if (!zabita) trans.Translate(new Vector3(speed2*Time.deltaTime,0,0));
	}
	
	public virtual IEnumerator Loop() {
		while (koniec== false & zabita == false) {
		odleglosc = Vector3.Distance(trans.position, Org.PozYou);
		
		// Closer than 0.45 starts the capture. Between 0.45 and 0.46 starts fleeing. Fleeing ends
		// past 0.46, but only once Poczekaj2 is not running.
		if (odleglosc < 0.45f) {
			StartCoroutine (Dostalem());
		}else{
		if (odleglosc > 0.45f & odleglosc < 0.46f) {
		uciekaj = true;
		if (pocz2== false) {
		StartCoroutine (Poczekaj2());
		yield return null;
		}
		}else{
		if (odleglosc > 0.46f & pocz2 == false) uciekaj = false;
}}
		
		if (stop== false) {
		
		// Unless searching, the target is whatever Treser currently picks, every frame.
		if (szukaj == false) Target = Treser.WybTarget;
		
		Vector3 angl;
		
		if (uciekaj== false) { 
		if (szukaj == true & Szukam == false) Szukaj();
		if (Target == null & zjedzone == false & szukaj == true) Szukaj();
		// When searching, distance is to the target itself. Otherwise it is to the offset point.
		// NadPredkosci and Loop2 read this distance.
		if (Target != null) if (szukaj == true) odlegloscTar = Vector3.Distance (trans.position, Target.position); else odlegloscTar = Vector3.Distance (trans.position, new Vector3(Target.position.x+RandPoz, Target.position.y+RandPoz2, Target.position.z));
		if (szukaj == true) angl = Target.position - trans.position; else angl = new Vector3(Target.position.x+RandPoz, Target.position.y+RandPoz2, Target.position.z) - trans.position;
		}else{
		// The vector points away from Org.PozYou, so the heading flips to escape.
		angl = trans.position -  Org.PozYou;
}
		rotate =  Quaternion.LookRotation( angl ).eulerAngles;
		
		var forward = trans.TransformDirection(new Vector3(1,0,0));
		
		var NewRot = new Vector3();
		var NewRot3 = new Vector3();
		
		NewRot.x = trans.eulerAngles.x;
		NewRot.y = trans.eulerAngles.y;
		// Converts the look direction into a 2D z angle. For (1,1,0), LookRotation gives x=315 and
		// y=90, so z = 360-315 = 45. For (-1,0,0), y=270 > 100, so z = 0-180 = -180, which faces
		// left. randLiczba2 adds wobble.
		if (rotate.y > 100) NewRot.z = rotate.x -180 + randLiczba2; else NewRot.z = 360 - rotate.x + randLiczba2;
		NewRot3 = NewRot;
		
		NadPredkosci();
		
		var katy = trans.eulerAngles;
		katy.z = NewRot3.z;
		trans.eulerAngles = katy;
		
		}
		// The pocz guard keeps only one poczekaj wait running at a time.
		if (stop == true & pocz == false) StartCoroutine (poczekaj());
		// Speed and wobble keep easing every frame, even while steering is stopped.
		DodawaniePreksoci();
		yield return null;
		}
	}
	
	public virtual IEnumerator Loop2() {
		while (koniec== false) {
		var Rand3 = Random.Range(0.26f, 0.38f);
		yield return new WaitForSeconds(Rand3);
		
		 if (newTarget == true) {
		newTarget = false;
		 var Rand4 = Random.Range(0.16f, 2.28f);
		 // The switch happens after an extra random delay, and the fish stops until speeds ease
		 // back up.
		 yield return new WaitForSeconds(Rand4);
		speed2 = 0;
		Target = newTargetObj;
		}
		
		// Once within 1 unit of its spot, the fish picks a new offset, so it keeps wandering
		// around the target.
		if (odlegloscTar < 1 &  pocz2 == false) {
		RandPoz = Random.Range(- 2.231f,2.252f);
		RandPoz2 = Random.Range(- 2.231f,2.252f);
		}
		
		}
	}
	
	public virtual void NadPredkosci() {
		// Integer Range gives 0–9, so each branch keyed on one value fires about one frame in ten.
		var Nadaj = Random.Range(0, 10);
		if (Nadaj == 3) randLiczba = Random.Range(- 60.23f,61.24f);
		
		// The branches are checked in order, and only the first match sets speed. If none match,
		// speed is unchanged.
		if (Nadaj == 8 & odlegloscTar > 3) {
			speed = Random.Range(1.23f,2.24f);
		}else{ 
			if (odlegloscTar < 3 &  uciekaj == false & szukaj == true) {
				speed = Random.Range(1.23f,3.24f);
			}else{ 
				if (Nadaj == 8 & uciekaj == true) {
					speed = Random.Range(1.23f,3.24f);
				}else{
				if (odlegloscTar < 3 &  uciekaj == false & szukaj == false) speed = Random.Range(0.23f,2.24f);
}}}
	}
	
	public virtual void DodawaniePreksoci() {
	
	if (randLiczba2 > randLiczba) {
	// randLiczba2 moves toward randLiczba in random steps of up to 5 degrees, so the heading
	// wobble changes smoothly.
	randLiczba2 = randLiczba2-Random.Range(0.0001f, 5);
	}else{
	randLiczba2 =  randLiczba2+Random.Range(0.0001f, 5);
}
	
	if (speed2 > speed) {
	// speed2, which is the value Move uses, approaches speed by 0.001–0.1 per frame.
	speed2 = speed2-Random.Range(0.001f, 0.1f);
	}else{
	speed2 =  speed2+Random.Range(0.001f, 0.1f);
}
	}
	
	public virtual IEnumerator Poczekaj2() {
		// While pocz2 is true, Loop cannot clear uciekaj and Loop2 does not re-roll offsets.
		pocz2 = true;
		 var Rand3 = Random.Range(0.4f, 1.25f);
		 yield return new WaitForSeconds(Rand3);
		pocz2 = false;
	}
	
	public virtual IEnumerator Dostalem() {
		// zabita ends Loop and Move, so only this loop moves the fish from now on.
		zabita = true;
		var naliczaj = 0;
		while (zabita == true) {
		
		// Each frame covers 8·deltaTime of the remaining gap to Org.PozYou, an ease-in pull.
		trans.position = Vector3.Lerp(transform.position, Org.PozYou , 8* Time.deltaTime);
		naliczaj = naliczaj+1;
		
		// The capture ends on the 15th frame regardless of distance, then resets the Treser
		// counters and removes the fish.
		if (naliczaj == 15) {
		Treser.RybkiSZilosc = 0;
		Org.SoundPokol(CrupSound);
		Treser.SpKrew(trans.position);
		Treser.iloscRzarlaczy = 0;
		Treser.spamujRzarl = true;
		Destroy (gameObject);
		break;
		}
				
		yield return null;
		}
	}
	
	public virtual IEnumerator poczekaj() {
		if (pocz == false) {
		pocz = true;
		// Restores some speed right away so the fish moves off the obstacle during the pause.
		speed2 = 1;
		var Rand3 = Random.Range(0.4f, 0.95f);
		yield return new WaitForSeconds(Rand3);
		stop = false;
		pocz = false;
		}
	}
}
