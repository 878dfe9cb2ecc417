/*
 * Reads two Animator parameters every frame. Once Strzela passes 0.5 it spawns one projectile at
 * pociskHolder. Once Tekstura passes 0.5 it swaps brzuch's material and hides ludek. One second
 * after starting, it sets wyladowal on the second animator.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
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

	// Use this for initialization
	public virtual IEnumerator Start () {
	
		yield return new WaitForSeconds(1);
		anim2Ludka.SetBool("wyladowal", true);
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		strzal = anim.GetFloat("Strzela");
		tekstura = anim.GetFloat("Tekstura");

		if(strzal > 0.5f){
			
			Wystrzal();
		}

		if(tekstura > 0.5f){
			
			ZmianaTekstury();
		}
	}

	public virtual void Wystrzal(){
		
		if(!wystrzelony){
			
			// This latch makes the projectile spawn only once, even though Strzela stays above 0.5
			// for many frames. It also sets the static Organizer.fireRobot flag, and nothing here
			// resets either one.
			wystrzelony = true;
			Organizer.fireRobot = true;
			Instantiate(pocisk, pociskHolder.position, pociskHolder.rotation);
		}
	}

	public virtual void ZmianaTekstury(){

		if(!zmianamat){

			// This latch works the same way, so the material swap and the hiding of ludek run only
			// once.
			zmianamat = true;
			brzuch.GetComponent<Renderer>().material = material;
			ludek.SetActive(false);
		}
	}
}
