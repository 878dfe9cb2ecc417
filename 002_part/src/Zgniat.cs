/*
 * Sets off SYou's detonation when a layer 8 or 17 object enters the trigger while SYou.BedzieBoom
 * is set. A 0.2 second lockout stops a second detonation during that window. A layer 27 contact
 * instead plays a metal sound, and ZBabC clears the state and hides this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Zgniat : MonoBehaviour {
public You SYou;
public bool hit;
public bool ErmitPowalenie;
public AudioClip AudioMetal;

public void Start () {

}

public void Update () {

}

/// <summary>
/// Runs only while hit is set and no lockout is active, so a detonation blocks repeats for 0.2
/// seconds before both flags clear.
/// </summary>
public IEnumerator Opoznieni () {
if (hit==true && ErmitPowalenie!=true) {
	ErmitPowalenie=true;
	yield return new WaitForSeconds(0.2f);
	ErmitPowalenie=false;
	hit=false;
	}

}

public void OnTriggerEnter (Collider other) {
// && binds tighter than ||, so either layer needs both the lockout clear and BedzieBoom set.
if((other.gameObject.layer==8) && ErmitPowalenie==false && SYou.BedzieBoom==true || (other.gameObject.layer==17) && ErmitPowalenie==false && SYou.BedzieBoom==true )//pudlo, pudlobrazak
	{
		SYou.DetonacjaRozp();
		hit=true;
		// The coroutine runs on SYou, so hiding this object through ZBabC does not cut the lockout
		// short.
		SYou.StartCoroutine(Opoznieni());
	
	} else { if (other.gameObject.layer==27) {
		Org.Asource1.GetComponent<AudioSource>().clip= AudioMetal;
		// Random pitch between 0.97 and 1.13 keeps repeated hits from sounding the same.
		Org.Asource1.GetComponent<AudioSource>().pitch= Random.Range(.97f,1.13f);
		Org.Asource1.GetComponent<AudioSource>().Play();
	}
	}

}

public void ZBabC () {
SYou.StartedJump=false;
gameObject.SetActive(false);
SYou.BedzieBoom=false;
}
}
