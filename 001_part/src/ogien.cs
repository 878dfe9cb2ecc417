/*
 * Flame object that greys Sciana sprites it touches and is destroyed by Sikawka or Bomba
 * colliders. Each Dostalem call uses up one life; once life is spent, it sets Organizer flags,
 * spawns moneta and dym, shrinks its particles and destroys itself two seconds later.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ogien : MonoBehaviour
{
    public ParticleSystem Pogien;
    public GameObject dym;
    public float life = 1f;
    public bool koniec;
    public float scala;
    public GameObject moneta;
    public Transform wyrzutani;

    public virtual void  Start (){
		
		
	}

    public virtual void  Update (){
		
		
	
	}

    public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.gameObject.tag == "Sciana"){
			tk2dSprite varS = other.gameObject.GetComponent<tk2dSprite>();
			varS.color = new Color(0.5f,0.5f,0.5f,1);
		}else if (other.gameObject.tag == "Sikawka"){
			
			Destroy(gameObject);
		}else if (other.gameObject.tag == "Bomba"){
			
			Destroy(gameObject);
		}	
	}

    /// <summary>
    /// With life starting at 1, the first call only drops it to 0 and the second runs the ending;
    /// koniec stops any later call from repeating it.
    /// </summary>
    public virtual IEnumerator  Dostalem (){if(life <= 0 && !koniec) {
				 Organizer.gaszeniePlomieni = true;
				
				 Instantiate(moneta,wyrzutani.transform.position,wyrzutani.transform.rotation);
				 Organizer.LudekPeka = true;
				 // Removing the capsule collider stops further trigger contacts.
				 Destroy((CapsuleCollider)GetComponent(typeof(CapsuleCollider)));
				 koniec = true;
				 Pogien.emissionRate = 0;
				 Pogien.startLifetime = 0.5f;		
				scala = scala + 2* Time.deltaTime;
				 // Example: with scala 0 and deltaTime 0.02, scala becomes 0.04 and startSize
				 // becomes 0.2 - 0.199 × 0.04 = 0.19204.
				 Pogien.startSize =  Mathf.Lerp(0.2f,0.001f,scala);	
				 Instantiate(dym, gameObject.transform.position, gameObject.transform.rotation);
					yield return new WaitForSeconds  (2.0f);
					Destroy(gameObject);
				
				
			}
			life = life - 1;}
}
