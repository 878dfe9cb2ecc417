/*
 * Runs a charge-and-fire cycle for a laser while it is on screen. A slow counter rises to 1, then
 * a glow fades in and out with a charging sound. At the glow's peak a shot briefly flashes the aim
 * sprite, spawns a kula projectile and shows the fire object. OdliczanieF and Fire share state
 * through boolean flags, and the glow alpha is applied after both each frame; off screen every
 * counter freezes.
 */
using UnityEngine;

[System.Serializable]
public class LaserZmniejsz : MonoBehaviour {
public Transform laserPocz;
public tk2dSprite laserCelow;
public bool widzialny;
public tk2dSprite GlowSzk1;
public tk2dSprite GlowSzk2;
float skala;
float skala2;

float skala3;
float skala4;
public float odliczanie;
public float odliczanieL;
public float odliczanieLS;
public bool blokada;
public bool blokada2;
public bool blok3;
public bool FireB;
public bool wTyl;
public bool swiatelko;
public bool wTylSwi;
public float alphaF;
public bool WylaczL;
public bool strzala;
public GameObject fire;
public GameObject kula;
public GameObject AudioS;
public AudioClip Audioladowanie;
public AudioClip AudioStrzal;
public bool s;
public bool d;

      public LaserZmniejsz()//konstruktor
        {
        // Rates per second: 0.3 for the main counter (about 3.3 s from 0 to 1), 1 for the glow, 2
        // for the shot flash.
        this.odliczanie = 0.3f;
       	this.odliczanieL = 1;
       	this.odliczanieLS = 2;
        }

public virtual void  Start (){
		laserCelow.color = new Color(laserCelow.color.r, laserCelow.color.g, laserCelow.color.b, 0);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
Move ();
	}

	public virtual void  OnBecameInvisible (){
		widzialny = false;
	}
	
	public virtual void  OnBecameVisible (){
		widzialny = true;
	}

	public virtual void  Move (){
if(widzialny){
	Fire ();
	// Fire runs before OdliczanieF, so a FireB raised at the glow peak takes effect on the next
	// frame.
	OdliczanieF ();
			GlowSzk1.color = new Color(GlowSzk1.color.r, GlowSzk1.color.g, GlowSzk1.color.b, alphaF);
		GlowSzk2.color = new Color(GlowSzk2.color.r, GlowSzk2.color.g, GlowSzk2.color.b, alphaF);
}
	}

	public virtual void  OdliczanieF (){
// At 1 the counter holds, because the decrease also needs blokada2, which stays false until the
// glow has faded out. The counter then falls back to 0 and climbs again.
if(skala >= 1 & wTyl == false){
wTyl = true;
swiatelko = true;
		
	}else if(skala <= 0){
wTyl = false;
 
	}
	if(wTyl == false){
	skala = skala + odliczanie * Time.deltaTime;
		}else if(wTyl == true & blokada2 == true){
	skala = skala - odliczanie * Time.deltaTime;
	}
	if(swiatelko == true & wTylSwi == false){
blokada2 = false;
	skala2 = skala2 + odliczanieL * Time.deltaTime;
	// Lerp clamps its result, so alphaF stays within 0 to 1 even when skala2 overshoots.
	alphaF =  Mathf.Lerp (0f,1, skala2);
		// d makes the charging sound play once per glow rise; it is cleared during the fade.
		if(d == false){
		d = true;
		AudioS.GetComponent<AudioSource>().clip = Audioladowanie;
	AudioS.GetComponent<AudioSource>().pitch = 1;
	AudioS.GetComponent<AudioSource>().Play();
		}
		if(skala2 >= 1){
wTylSwi = true;
FireB = true;
		}
	}
	if(swiatelko == true & wTylSwi == true){
		skala2 = skala2 - odliczanieL * Time.deltaTime;
		d = false;
	alphaF =  Mathf.Lerp (0f,1, skala2);
		if(skala2 <= 0){
				wTylSwi = false;
			swiatelko = false;
			blokada2 = true;
	
		}
	}
	}
	public virtual void  Fire (){
if(FireB == true){
s = false;
	// The aim sprite's alpha is skala3/2, reaching about 0.5 after roughly 0.5 s.
	skala3 = skala3 + odliczanieLS * Time.deltaTime;
laserCelow.color = new Color(laserCelow.color.r, laserCelow.color.g, laserCelow.color.b, skala3 /2);
		if(skala3 > 1){
			FireB =false;
			skala3 =0;
			// The fade starts at alpha 0.5 and at rate 2 lasts about 0.25 s. The fire object is
			// hidden once the value drops below 0.4, about 0.05 s in.
			skala4 = 0.5f;
			WylaczL = true;
			strzala = true; 
	GameObject  clone2 = Instantiate(kula, new Vector3(laserPocz.position.x, laserPocz.position.y, 0), laserPocz.rotation) as GameObject  ;
			
	fire.SetActive(true);
		}
		}else if(FireB == false & WylaczL == true){
			// s makes the shot sound play once per fade; it is cleared the next time FireB is set.
			if(s == false){
			s = true;
			AudioS.GetComponent<AudioSource>().clip = AudioStrzal;
	AudioS.GetComponent<AudioSource>().pitch = 1;
	AudioS.GetComponent<AudioSource>().Play();
			}
					skala4 = skala4 - odliczanieLS * Time.deltaTime;
					if(skala4 < 0.4f){
							if(fire.activeSelf == true){
			fire.SetActive(false);
		}
					}
					if(skala4 <= 0){
			WylaczL = false;
		}
		laserCelow.color = new Color(laserCelow.color.r, laserCelow.color.g, laserCelow.color.b, skala4);
		}
	}
}
