/*
 * Fire object that greys any Sciana sprite it touches and destroys itself on touching Sikawka or
 * Bomba objects. Dostalem counts hits down through life, and once life is at or below zero it
 * drops a moneta, sets Organizer flags, fades its particles, spawns dym and destroys itself two
 * seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ogien : MonoBehaviour 
{
	public ParticleSystem Pogien;
	public GameObject dym;
	
	public  float life = 1;
	public bool koniec;
	public float scala;
	
	public GameObject moneta;
	public Transform wyrzutani;
	
	public virtual  void  Start ()
	{
	}
	
	
	public virtual  void  Update ()
	{
	}
	
	
	public virtual  void  OnTriggerEnter ( Collider other  ){
	
		if(other.gameObject.tag == "Sciana")
		{
			tk2dSprite sci = (tk2dSprite)other.gameObject.GetComponent(typeof(tk2dSprite));
			// Sets the sprite to 50% grey at full opacity.
			sci.color = new Color(0.5f,0.5f,0.5f,1);
		}
		else
		if(other.gameObject.tag == "Sikawka")
			Destroy(this.gameObject);
		else
		if(other.gameObject.tag == "Bomba")
			Destroy(this.gameObject);
	}
	
	
	public virtual IEnumerator  Dostalem ()
	{
		// With life 1, the first hit only decrements to 0 and the second runs this branch; koniec
		// keeps it from running twice.
		if(life <= 0 && !koniec) 
		{
			Organizer.gaszeniePlomieni = true;
			
			Instantiate(moneta,wyrzutani.transform.position,wyrzutani.transform.rotation);
			Organizer.LudekPeka = true;
			
			// Removing the collider stops further triggers from reaching the object.
			Destroy((CapsuleCollider)GetComponent(typeof(CapsuleCollider)));
			
			koniec = true;
			
			Pogien.emissionRate = 0;
			Pogien.startLifetime = 0.5f;
			// Runs once per finishing call, so startSize takes a single Lerp step rather than a
			// gradual shrink.
			scala += 2*Time.deltaTime;
			Pogien.startSize = Mathf.Lerp(0.2f,0.001f,scala);
			
			
			
			Instantiate(dym,this.gameObject.transform.position,this.gameObject.transform.rotation);
			
			yield return new WaitForSeconds(2);
			Destroy(this.gameObject);
		}
		life--;
	}
	
	
	public virtual  void  Main ()
	{
	}
	
}
