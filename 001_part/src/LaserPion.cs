/*
 * A laser target that blinks its zolty child. It is knocked out on contact with a layer-13 or
 * Po-tagged object: it reports the hit to the player script if one is set, spawns particles, flags
 * its ObslLasera as killed and plays a sound.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LaserPion : MonoBehaviour {
public GameObject Partikle;
public float sped;
public GameObject zolty;
public ObslLasera obsLas;
public AudioClip audioS;

public LaserPion()//konstruktor
{
        this.sped = 0.1f;

  
 

}

	
	public virtual void  Awake (){
		StartCoroutine(Mig());

	}
	
/// <summary>
/// Each pass waits sped seconds (0.1 by default) and flips zolty, then starts a fresh Mig through
/// M1 and M2. Only one blink coroutine is pending at a time, and deactivating the object in
/// Dostalem stops the chain.
/// </summary>
public virtual IEnumerator  Mig (){

yield return new WaitForSeconds (sped);
		if (this.zolty.activeSelf == false)
		{
           this.zolty.SetActive(true);
        }else if (this.zolty.activeSelf == true){
			
           this.zolty.SetActive(false);
		}

	 M1();
}

public virtual void  M1 (){
	
		M2();
	}

public virtual void  M2 (){
		StartCoroutine(Mig());
	}

public virtual void  Update (){
		
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
 if(other.gameObject.layer == 13 || other.gameObject.tag == "Po"){
		if(Org.instance.YouSkr != null)
		{
		Org.instance.YouSkr.Dostalem(gameObject);
		}
		Dostalem();
		
		}
	}

	public virtual void  Dostalem (){
	
		// Deactivating first keeps further triggers from reaching this object; the position used
		// for the particles is still valid afterwards.
		gameObject.SetActive(false);
		Instantiate (Partikle, transform.position, transform.rotation) ;
		obsLas.zabity = true;
		Org.Asource2.GetComponent<AudioSource>().clip = audioS;
		Org.Asource2.GetComponent<AudioSource>().Play();
		}

}
