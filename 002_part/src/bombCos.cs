/*
 * Pushes Rigidbody objects on layer 19 entering its trigger with an explosion of strength moc;
 * once start is set, it deactivates itself 0.1 seconds later and resets start and moc to 500.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class bombCos : MonoBehaviour
{
	public float moc = 500;
	public float Wys = 2;
	public float spher = 3;
	public bool start = false;
	
	public bool blok = false;
	
	public void Start () 
	{
		
	}
	
	public void Update () 
	{
		StartCoroutine(Move());
	}
	public IEnumerator Move()
	{
		bool a = true;
		if( start == a && blok == false)
		{
			// blok makes the per-frame coroutines after the first one exit at once.
			blok = true;
			yield return new WaitForSeconds(0.1f);
			gameObject.SetActive(false);
			blok = false;
			start = false;
			moc = 500;
		}
	}
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.layer == 19 && other.gameObject.GetComponent<Rigidbody>()!= null ) 
	    {
	   			 other.gameObject.GetComponent<Rigidbody>().AddExplosionForce(moc,this.gameObject.transform.position,spher,Wys); 
	   	}
	}
	
	
	
	 
}
