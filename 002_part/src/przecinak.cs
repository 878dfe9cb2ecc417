/*
 * Spins its object about the local z axis at rotSeed degrees per second until nieAktywny is set,
 * then reacts to the first qualifying hit. A collision with a layer 13 object sends it
 * "ZabijMniee" and plays AudioBoom. A collision with a layer 19 object sends it "Dostalem". A
 * layer 21 trigger only plays the sound. Each of these sets nieAktywny, which stops the rotation
 * and blocks every later branch.
 */
using UnityEngine;
using System.Collections;

public class Przecinak : MonoBehaviour {
    public bool hold;
	public float rotSeed = 2;
	public Transform trans;
	public bool nieAktywny;
	public AudioClip AudioBoom;
	
	public virtual void Start () {
		trans = this.gameObject.transform;
	}
	
	public virtual void Update () {
		if(!nieAktywny)
		trans.Rotate(new Vector3(0f, 0f, rotSeed * Time.deltaTime));
	}
	
	public virtual void OnCollisionEnter(Collision other){
			// Both branches need hold and nieAktywny to be false, and this class never clears
			// nieAktywny, so at most one branch runs for this component.
			if(other.gameObject.layer == 13 && hold == false && !nieAktywny){
					other.gameObject.SendMessage("ZabijMniee");
					nieAktywny = true;
					nieAktyny();
					StartCoroutine(Poczekaj());
					}else if(other.gameObject.layer == 19 && hold == false && !nieAktywny){
				    
					StartCoroutine(Poczekaj());
				 other.gameObject.SendMessage("Dostalem");
					nieAktywny = true;
					} 
		}
		
		public virtual void OnTriggerEnter(Collider other){
			if(other.gameObject.layer == 21 && nieAktywny == false){
				nieAktywny = true;
					nieAktyny();
			}
		}
	
	/// <summary>
	/// Sets hold for one second of scaled game time, then clears it.
	/// </summary>
	public virtual IEnumerator Poczekaj(){
		hold = true;
		yield return new WaitForSeconds(1);
		hold = false;
	}
	
	 /// <summary>
	 /// Loads AudioBoom into Org.Asource4's AudioSource at pitch 1 and plays it, replacing whatever
	 /// clip that source held.
	 /// </summary>
	 public virtual void nieAktyny() {
		Org.Asource4.GetComponent<AudioSource>().clip = AudioBoom;
	    Org.Asource4.GetComponent<AudioSource>().pitch = 1;
	    Org.Asource4.GetComponent<AudioSource>().Play();
	}
}
