/*
 * Records its position in Org.Boom3Poz, grows from zero to scala over speed seconds and then
 * destroys itself; meanwhile its trigger sends Dostalem to objects on layer 16 and to layer-19
 * objects with a Rigidbody.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class bombPromieniowanie : MonoBehaviour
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
    	// Only id 1 is renamed; other ids keep their instance name.
    	name = "B";
	       
	    
			}
		
		
	    transform.localScale = Vector3.zero;
	    iTween.ScaleTo(gameObject, new Hashtable { { "x", scala }, { "y", scala }, { "z", scala }, { "time", speed }, { "easetype", "easeOutQuad" } });
	    yield return new WaitForSeconds(speed);
	    Destroy(gameObject);
	}
	 
	public void OnTriggerEnter(Collider other) 
	{
		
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
