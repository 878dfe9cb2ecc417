/*
 * Runs an endless on/off cycle. After czasStart seconds, Odliczaj turns on the particles,
 * TrigerOnj and an optional looping sound for CzasDmuchu seconds, then turns them off for
 * CzasPrzerw seconds. It then starts itself again through Przekaz and Przekaz2. While a collider
 * on layer 13 or 19 stays in this object's trigger, its rigidbody is accelerated by (silaX, silaY,
 * 0).
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rurka : MonoBehaviour {

	public float silaX;
	public float silaY;
	public bool wlaczona;

	public float czasStart;
	public float CzasDmuchu;
	public float CzasPrzerw;

	public ParticleSystem Patrikle;
	public GameObject TrigerOnj;

	public AudioClip AudioBoil;
	public bool Niegraj;

	public rurka(){
	
		silaX = 10;

		czasStart = 1;
		CzasDmuchu = 2;
		CzasPrzerw = 2;
	}

	// Use this for initialization
	public virtual IEnumerator Start () {
	
		// Sound is used only when Org.Sound and Niegraj are both false. Otherwise the source is
		// muted, and the clip is never loaded.
		if(Org.Sound == false && Niegraj == false){

			AudioBoil = (AudioClip) Resources.Load("Boil", typeof(AudioClip));
			GetComponent<AudioSource>().volume = 0.4f;
			GetComponent<AudioSource>().loop = true;
		}else{

			GetComponent<AudioSource>().volume = 0;
		}
		yield return new WaitForSeconds(czasStart);
		StartCoroutine(Odliczaj());

	}

	public virtual IEnumerator Odliczaj(){

		wlaczona = true;
		Wlacz();
		yield return new WaitForSeconds(CzasDmuchu);
		wlaczona = false;
		Wylacz();
		yield return new WaitForSeconds(CzasPrzerw);
		// Each cycle starts a fresh coroutine instead of looping. With the defaults, one cycle
		// lasts 4 seconds: 2 on and 2 off.
		Przekaz();
	}

	public virtual void Przekaz(){
	
		Przekaz2();
	}

	public virtual void Przekaz2(){
		
		StartCoroutine(Odliczaj());
	}

	public virtual void Wlacz(){
	
		if(Org.Sound == false && Niegraj == false){
			
			GetComponent<AudioSource>().clip = AudioBoil;
			GetComponent<AudioSource>().Play();
		}
		Patrikle.enableEmission = true;
		TrigerOnj.SetActive(true);
	}

	public virtual void Wylacz(){

		if(Org.Sound == false && Niegraj == false){

			GetComponent<AudioSource>().Stop();
		}
		Patrikle.enableEmission = false;
		TrigerOnj.SetActive(false);
	}

	// Update is called once per frame
	public virtual void Update () {
	
	}

	public virtual void OnTriggerStay(Collider other){
	
		if(other.gameObject.layer == 13 || other.gameObject.layer == 19){

			// Objects on these layers need a Rigidbody. ForceMode.Acceleration ignores mass, so
			// with the default silaX of 10 every body gains the same x velocity each physics step.
			other.gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(silaX, silaY, 0), ForceMode.Acceleration);
		}
	}
}
