/*
 * Breaks once when a trigger contact comes from layer 30, 13, 19 or 21. Breaking hides the bulb,
 * turns the animation and background to a shared angle and plays a random breaking sound. It also
 * adds one to the casino's broken count and sends OtwSej once every bulb is broken and the safe is
 * not.
 */
using UnityEngine;


public class zarowka : MonoBehaviour {
public GameObject Bulb;
public GameObject Anim;
public tk2dAnimatedSprite AnimS;
public GameObject SprSwieci;
public AudioSource[] Saudio;
public AudioClip[] AudioPuhh;
public bool rozbity;
public Transform tlo;
public GameObject KasynoKont;
public KasynoS KasynoSkr;

public void Start () {

// Saudio needs at least four slots, or these assignments throw.
Saudio[0]=Org.Asource1;
Saudio[1]=Org.Asource2;
Saudio[2]=Org.Asource3;
Saudio[3]=Org.Asource4;
}

public void Update () {

}

public void OnTriggerEnter (Collider other) {

if(other.gameObject.layer == 30 && rozbity==false) {Dostalem();} //broń
		else {if (other.gameObject.layer == 13 && rozbity==false || other.gameObject.layer == 19 && rozbity==false)	//you
				 {Dostalem();}
					else {if (other.gameObject.layer == 21 && rozbity==false) //pudło
								{Dostalem();}}}

}

public void Dostalem() {
	// Obr is shared by every bulb and steps 20 degrees per break: 260 becomes 280, then the next
	// break resets it to -180.
	if (AKasyno.Obr<=260) {AKasyno.Obr+=20;}
	else {AKasyno.Obr=-180;}
	rozbity=true;
	Bulb.SetActive(false);
	Vector3 animAngles = Anim.transform.localEulerAngles;
	animAngles.z=AKasyno.Obr;
	Anim.transform.localEulerAngles = animAngles;
	Vector3 tloAngles = tlo.localEulerAngles;
	tloAngles.z=AKasyno.Obr;
	tlo.localEulerAngles = tloAngles;
	Anim.SetActive(true);
	AnimS.Play();
	AudioPl();
	KasynoSkr.ZarRozb+=1;
	// The check uses >=, so a break past the total still sends OtwSej while rozbitySejf stays
	// false.
	if(KasynoSkr.ZarRozb>= KasynoSkr.ZarowkiLiczb) {
		if (KasynoSkr.rozbitySejf==false)
			{KasynoKont.SendMessage("OtwSej");}
	}
}

public void AudioPl(){
	// idAudio is shared and cycles 1, 2, 0, so consecutive breaks use different sources and do not
	// cut each other off.
	if (AKasyno.idAudio<2){AKasyno.idAudio+=1;} else {AKasyno.idAudio=0;}

	float pich=Random.Range(.8f,1.24f);
	// The integer upper bound is exclusive, so zm is 0 to 2 and AudioPuhh needs three clips.
	int zm=Random.Range(0,3);
	Saudio[AKasyno.idAudio].pitch=pich;
	Saudio[AKasyno.idAudio].clip=AudioPuhh[zm];
	Saudio[AKasyno.idAudio].Play();
}
}
