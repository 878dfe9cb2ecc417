/*
 * A breakable block with several hit stages. Each layer-13 collision lowers life and runs the
 * matching stage, which flashes the glow objects for 0.1 s, destroys the previous token sprite and
 * shows the next one. At life 0, or on any trigger from layer 20 or 21, Dostalem lowers the casino
 * script's remaining count, plays the final hit sound and destroys the block, with optional
 * particles and a text animation. Hit sounds rotate through shared audio sources with a rising
 * pitch kept in static fields on AKasyno.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kulSciana : MonoBehaviour {
public GameObject Glow;
public tk2dSprite GlowS;
public GameObject GlowZar;
public tk2dSprite GlowZarS;
public GameObject Rzeton1;
public GameObject Rzeton2;
public GameObject Rzeton3;
public GameObject Rzeton4;
public GameObject Zarowa;
public tk2dSprite ZarowaS;
public Color Color1;
public Color Color2;
public Color Color3;
public Color Color4;
public AudioSource[] Asource;
public AudioClip bach1Audi1;
public AudioClip bach1Audi2;
public AudioClip bach1Audi3;
public AudioClip bach1Audi4;
public GameObject Partikle1;
public float life;
public GameObject text1;
public tk2dTextMesh TextS;
public float liczba;
public KasynoS KasynoSkr;

public kulSciana()//konstruktor
{
        this.life = 3;


}
         
public virtual void  Start (){

// Asource must already have at least four slots; they are overwritten with the shared sources from
// Org.
Asource[0] = Org.Asource1;
Asource[1] = Org.Asource2;
Asource[2] = Org.Asource3;
Asource[3] = Org.Asource4;
Glow.SetActive(false);

GlowZar.SetActive(false);
Zarowa.SetActive(false);
Rzeton1.SetActive(true);
Rzeton2.SetActive(false);

Rzeton3.SetActive(false);

Rzeton4.SetActive(false);
text1.SetActive(false);
Glow.transform.locPosZ(-0.005f);
GlowZar.transform.locPosZ(-0.005f);
Life4();
	}

public virtual void  Life4 (){




	}
public virtual IEnumerator  Life3 (){

AudioHit ();
Glow.SetActive(true);

	GlowZar.SetActive(true);
// Stage one only replaces the first token and also recolours Zarowa to Color2.
Destroy(Rzeton1);
Rzeton2.SetActive(true);
ZarowaS.color = Color2;
yield return new WaitForSeconds (0.1f);
liczba = 1;
Glow.SetActive(false);
GlowZar.SetActive(false);
yield break;
}

public virtual IEnumerator  Life2 (){
AudioHit2 ();
Glow.SetActive(true);

	GlowZar.SetActive(true);
	// An earlier stage may already have destroyed a token, and a destroyed Unity object compares
	// equal to null, so each token is checked before Destroy.
	if(Rzeton1 != null)
	{
Destroy(Rzeton1);
	}
Destroy(Rzeton2);
Rzeton3.SetActive(true);

yield return new WaitForSeconds (0.1f);
liczba = 1;
Glow.SetActive(false);
GlowZar.SetActive(false);
yield break;
}

public virtual IEnumerator  Life1 (){
AudioHit3 ();
Glow.SetActive(true);

	GlowZar.SetActive(true);
	if(Rzeton1 != null)
	{
Destroy(Rzeton1);
	}
	if(Rzeton2 != null)
	{
Destroy(Rzeton2);
	}
Destroy(Rzeton3);
Rzeton4.SetActive(true);


yield return new WaitForSeconds (0.1f);
liczba = 1;
Glow.SetActive(false);
GlowZar.SetActive(false);
yield break;
}
public virtual void  Life0 (){
AudioHit4 ();
}

public virtual void  AudioHit (){
			// idAudio cycles 0, 1, 2, 0, so these methods use only the first three sources. Both
			// counters are static and shared by every block.
			if (AKasyno.idAudio <= 1){
				AKasyno.idAudio++;
				}else{
				AKasyno.idAudio =0;
				}
		Asource[AKasyno.idAudio].clip = bach1Audi1;
			// Pitch climbs by 0.1 per hit until it passes 1, then restarts at 0.9. AudioHit2 and
			// AudioHit3 use a ceiling of 2, and AudioHit4 uses a ceiling of 2.5 with a restart at
			// 1.4.
			if (AKasyno.idPitch <= 1){
				AKasyno.idPitch = AKasyno.idPitch + 0.1f;
				}else{
				AKasyno.idPitch =0.9f;
				}
		Asource[AKasyno.idAudio].pitch = AKasyno.idPitch;
			Asource[AKasyno.idAudio].Play();
	}

public virtual void  AudioHit2 (){
			if (AKasyno.idAudio <= 1){
				AKasyno.idAudio++;
				}else{
				AKasyno.idAudio =0;
				}
		Asource[AKasyno.idAudio].clip = bach1Audi2;
			if (AKasyno.idPitch <= 2){
				AKasyno.idPitch = AKasyno.idPitch + 0.1f;
				}else{
				AKasyno.idPitch =0.9f;
				}
		Asource[AKasyno.idAudio].pitch = AKasyno.idPitch;
			Asource[AKasyno.idAudio].Play();
	}

public virtual void  AudioHit3 (){
			if (AKasyno.idAudio <= 1){
				AKasyno.idAudio++;
				}else{
				AKasyno.idAudio =0;
				}
		Asource[AKasyno.idAudio].clip = bach1Audi3;
			if (AKasyno.idPitch <= 2){
				AKasyno.idPitch = AKasyno.idPitch + 0.1f;
				}else{
				AKasyno.idPitch =0.9f;
				}
		Asource[AKasyno.idAudio].pitch = AKasyno.idPitch;
			Asource[AKasyno.idAudio].Play();
	}

public virtual void  AudioHit4 (){
			if (AKasyno.idAudio <= 1){
				AKasyno.idAudio++;
				}else{
				AKasyno.idAudio =0;
				}
		Asource[AKasyno.idAudio].clip = bach1Audi4;
			if (AKasyno.idPitch <= 2.5f){
				AKasyno.idPitch = AKasyno.idPitch + 0.1f;
				}else{
				AKasyno.idPitch =1.4f;
				}
		Asource[AKasyno.idAudio].pitch = AKasyno.idPitch;
			Asource[AKasyno.idAudio].Play();
	}


public virtual void  OnCollisionEnter ( Collision other  ){
if(other.gameObject.layer == 13){
	// Life is decremented before the checks. With the default life of 3, the first hit leaves 2
	// and runs Life2, the next runs Life1, and the third runs Dostalem.
	life --;
        if (this.life == 3)
		{
            StartCoroutine(Life3());
        }
        if (this.life == 2)
		{
            StartCoroutine(Life2());
        }
        if (this.life == 1)
		{
            StartCoroutine(Life1());
        }
		if (life <= 0)
		{
            Dostalem();
        }

	}
}

public virtual void  OnTriggerEnter ( Collider other  ){
// Triggers from layer 20 or 21 destroy the block at once, whatever life remains.
if(other.gameObject.layer == 21){
Dostalem();
	}else if(other.gameObject.layer == 20){
		Dostalem();
	}

	}

public virtual void  Dostalem (){


// The remaining count drops by one on each call to Dostalem.
KasynoSkr.IloscDoRozw--;
Life0 ();
// Destroy takes effect at the end of the frame, so the particle and text steps below still run.
Destroy(gameObject);  
// Particles are skipped once AKasyno.partkile reaches 6.
if(AKasyno.partkile < 6){
	Instantiate (Partikle1, transform.position, transform.rotation) ;
	}
text1.SetActive(true);
text1.GetComponent<Animation>().Play();
	}
}
