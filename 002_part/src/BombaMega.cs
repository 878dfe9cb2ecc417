/*
 * Records its position in Org.Boom3Poz, grows from zero to scala over speed seconds, then destroys
 * itself. Its trigger turns off objects on layers 8, 17 or 27 after Org.SpmSkrawki and storing
 * their position in Org.pozSkr, and sends Dostalem to objects on layer 16 and to layer-19 objects
 * that carry a Rigidbody.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class BombaMega : MonoBehaviour
{
	public GameObject parikle;
	public float speed = 0.5f;
	public float scala = 1;
	public  int id = 1;
	public GameObject fala;
	
		

	 
	public IEnumerator Start()
	{
		
		Org.Boom3Poz = this.transform.position;
	   
			if(id == 1)
			{
    	name = "B";
	        
	    
			}
		
		
	    transform.localScale = Vector3.zero;
	    iTween.ScaleTo(gameObject, new Hashtable { { "x", scala }, { "y", scala }, { "z", scala }, { "time", speed }, { "easetype", "easeOutQuad" } });
	    // The wait matches the tween time, so the object is destroyed just as it reaches full
	    // size.
	    yield return new WaitForSeconds(speed);
	    Destroy(gameObject);
	}
	 
	public void OnTriggerEnter(Collider other) 
	{
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17 || other.gameObject.layer == 27)
		{
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActiveRecursively(false);
			
		}else
		
		if(other.gameObject.layer == 16)
		{
			if(other.gameObject != null)
			{
				other.gameObject.SendMessage("Dostalem");
			}
		}else
		
		if (other.gameObject.layer == 19 && other.gameObject.GetComponent<Rigidbody>()!= null && other.gameObject != null)
		{
					other.gameObject.SendMessage("Dostalem");
					
		}
	   
	}
	 
	 
}
