/*
 * Spins its object about the Z axis until it goes inactive, then reacts once to a hit: a layer 13
 * collider is sent ZabijMniee, a layer 19 collider is sent Dostalem, and a layer 21 trigger only
 * deactivates it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Przecinak : MonoBehaviour {
	
/// <summary>
/// Bugmask 13 player, 19 child
/// </summary>
public bool hold = false;
public float rotSeed = 2;
public Transform trans;
public bool nieAktywny;
public AudioClip AudioBoom;

public virtual void  Start (){
	trans = gameObject.transform;
}

public virtual void  Update (){
	if (!nieAktywny)
		trans.Rotate(new Vector3(0,0,rotSeed*Time.deltaTime));
	


}

/// <summary>
/// Both branches set nieAktywny, which nothing here clears, so only the first qualifying hit acts;
/// hold from Poczekaj adds a one-second guard on top.
/// </summary>
public virtual void  OnCollisionEnter ( Collision other  ){
		if (other.gameObject.layer == 13 && !hold && !nieAktywny){
		other.gameObject.SendMessage("ZabijMniee");
		nieAktywny = true;
		nieAktyny();
		StartCoroutine(Poczekaj());
		}else if ((other.gameObject.layer == 19 && !hold && !nieAktywny)  ){
		StartCoroutine(Poczekaj());
		other.gameObject.SendMessage("Dostalem");
		nieAktywny = true;
		}

}
public virtual void  OnTriggerEnter ( Collider other  ){
	if (other.gameObject.layer == 21 && !nieAktywny)
		{
			nieAktywny = true;
			nieAktyny();
		}
}
public virtual IEnumerator Poczekaj ()
{
hold = true;
yield return new WaitForSeconds(1);
hold = false;
}

public virtual void  nieAktyny (){
		
			Org.Asource4.GetComponent<AudioSource>().clip = AudioBoom;
			Org.Asource4.GetComponent<AudioSource>().pitch = 1;
			Org.Asource4.GetComponent<AudioSource>().Play();
}
}
