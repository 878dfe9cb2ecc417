/*
 * Flies a rocket along its local x axis with a side-to-side wobble and destroys it past world x 10
 * or -10. On touching layer 13 it explodes, may kill the player and counts toward mission 10; on
 * layers 8 or 17 it deactivates the other object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class rakieta : MonoBehaviour {
public GameObject empty;
public bool zabity; 
public float speed = 1;
public Transform trans;
public float timeS = 10f;
public float ampli = 20;

/// <summary>
/// 1 to zero
/// </summary>
public float skala;
/// <summary>
/// false 0->1
/// </summary>
public bool blokada = false;
public bool ifL = false;
public GameObject boom;
public GameObject partikle;
public ParticleSystem partklMy;
public GameObject SprAnim;
public SphereCollider kol;


public virtual void  Start (){
	trans = transform;
}

public virtual void  Update (){
	if (!ifL && !zabity)
		trans.Translate((speed*Time.deltaTime),0,0 , Space.Self);
	else if (ifL && !zabity)
	{
		trans.Translate(-(speed*Time.deltaTime),0,0, Space.Self);
	}
		
		
		
		// skala ping-pongs between 0 and 1 at timeS per second, so with timeS 10 each sweep from
		// -ampli to ampli takes 0.1 s.
		if (!blokada)
			skala += timeS * Time.deltaTime;
				else if (blokada)
							skala -= timeS * Time.deltaTime;
		
		if (skala >= 1)
			blokada = true;
		else if (skala <= 0)
			blokada = false;
			
		
		trans.locRotEulZ(Mathf.Lerp(-ampli,ampli,skala));
		Vector3 YX = trans.position;
		if (YX.x > 10 && !ifL)
			Destroy(gameObject);
		else if (trans.position.x < -10 && ifL)
			Destroy(gameObject);
		
		
		
		}

public virtual IEnumerator Dostalem ()
{
	// Disabling the collider and setting zabity stop further hits and movement; the object lives 5
	// s more before Destroy.
	kol.enabled = false;
	Org.Boom3();
	partklMy.loop = false;
	partklMy.emissionRate = 0;
	zabity = true;
	Instantiate(partikle, transform.position, transform.rotation);
	Instantiate(boom, transform.position, transform.rotation);
	SprAnim.SetActive(false);
	yield return new WaitForSeconds(5);
	Destroy(gameObject);
}

public virtual void  OnTriggerEnter ( Collider other  ){
	bool a  = false;
		if (other.gameObject.layer == 13 && !zabity){
			// The player dies only when none of grubas, kostekLodu, Halk or dopalacz is set;
			// otherwise the rocket just explodes.
			if (Org.instance.YouSkr != null)
				if (!Org.instance.YouSkr.grubas && !Org.instance.YouSkr.kostekLodu && !Org.instance.YouSkr.Halk && !Org.instance.YouSkr.dopalacz) {
					StartCoroutine(Dostalem());
					Org.instance.YouSkr.ZabijMniee();
				}
				else StartCoroutine(Dostalem());
			
			// a stops a repeated 10 in WylosowaneMis from counting twice for one hit.
			for (int x = 0; x <= Achiv.instance.WylosowaneMis.Length-1 ; x++) {
			    	if (Achiv.instance.WylosowaneMis[x] == 10 && !Achiv.instance.MisjeDoOsiag[10] && !a){ 
			    			Mision10();
			    			a = true;
			    	}
			    }
			
			zabity = true;
			StartCoroutine(Dostalem());
			kol.enabled = false;
		} else if (other.gameObject.layer == 8 || other.gameObject.layer == 17){
		Org.SpmSkrawki();
		Org.pozSkr = other.gameObject.transform.position;
		other.gameObject.SetActiveRecursively(false);
		}
}
public virtual void  Mision10 (){
			
			
		Org.instance.Mision10++;
		// The third qualifying hit marks mission 10 reached and saves the whole MisjeDoOsiag
		// array.
		if (Org.instance.Mision10 >= 3) {
					Achiv.instance.MisjeDoOsiag[10] = true;

					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
		
	}
}
