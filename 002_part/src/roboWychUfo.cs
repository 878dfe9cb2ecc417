/*
 * Turns animation curves into events. Each frame it reads the "Strzela" and "Tekstura" floats from
 * anim. Above 0.5, the first spawns pocisk at pociskHolder and sets Organizer.fireRobot, and the
 * second swaps brzuch's material and hides ludek. wystrzelony and zmianamat latch, so each event
 * happens once. One second after Start, "wyladowal" is set on anim2Ludka.
 */
using UnityEngine;
using System.Collections;

public class roboWychUfo : MonoBehaviour {
	
	public Animator anim;
	public Animator anim2Ludka;
	public GameObject pocisk;
	public bool wystrzelony;
	public float strzal;
	public Transform pociskHolder;
	public float tekstura;
	public Material material;
	public GameObject brzuch;
	public bool zmianamat;
	public GameObject ludek;
	
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(1);
		anim2Ludka.SetBool("wyladowal", true);
	}
	
	public virtual void Update () {
		strzal = anim.GetFloat("Strzela");
		tekstura = anim.GetFloat("Tekstura");
		
		if(strzal > 0.5f)
		Wystrzal();
		
		if(tekstura > 0.5f)
		ZmianaTekstury();
	}
	
	public virtual void Wystrzal(){
		if(wystrzelony == false){
			wystrzelony = true;
			Organizer.fireRobot = true;
			Instantiate(pocisk, pociskHolder.position, pociskHolder.rotation);
		}
	}
	
	public virtual void ZmianaTekstury(){
		if(zmianamat == false){
			zmianamat = true;
		brzuch.GetComponent<Renderer>().material = material;
		this.ludek.SetActive(false);
		}
	}
}
