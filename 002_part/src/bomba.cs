/*
 * Records its position in Org.Boom3Poz, grows from zero to a size chosen by id and the Org.Maly
 * and Org.Halk flags, and destroys itself after speed seconds or as soon as Org.Reset is true. Its
 * trigger turns off objects on layers 8 or 17, and only the id 1 variant, which also spawns fala,
 * sends Dostalem to active layer-16 objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class bomba : MonoBehaviour
{
	public GameObject parikle;
	public GameObject parikleSzklo;
	
	public float speed = 0.5f;
	public float scala = 1;
	public int id = 1;

	public GameObject fala;
	
 
	public IEnumerator Start()
	{
		bool l = true;
		Org.Boom3Poz = this.transform.position;
	   
			if(id == 1)//FAla
			{
    	name = "B";
	        Instantiate(fala,transform.position ,transform.rotation );
	    
			}
		
		
	    transform.localScale = Vector3.zero;
	    // id 1 always grows to full scala whatever the flags; otherwise Maly wins over Halk,
	    // giving scala/4.
	    if((Org.Maly == false && Org.Halk == false) || id == 1)
	    {
	   		 iTween.ScaleTo(gameObject, new Hashtable { { "x", scala }, { "y", scala }, { "z", scala }, { "time", speed }, { "easetype", "easeOutQuad" } }); 
	   	}else
	   	 if(Org.Maly == l)
	    {
	          iTween.ScaleTo(gameObject, new Hashtable { { "x", scala/4 }, { "y", scala/4 }, { "z", scala/4 }, { "time", speed } }); 
	    }else
	   	if(Org.Halk == l)
	     {
	   		 iTween.ScaleTo(gameObject, new Hashtable { { "x", scala*2 }, { "y", scala*2 }, { "z", scala*2 }, { "time", speed } }); 
	    }
	    yield return new WaitForSeconds(speed);
	    Destroy(gameObject);
	}
	 
	public void Update () 
	{
		if(Org.Reset == true)Destroy(gameObject);//Wyłączanie przez reset
		
	}
	
	public void OnTriggerEnter(Collider other) 
	{
	
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17)
		{
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActive(false);
			
		}else
		
		if(other.gameObject.layer == 16 && id == 1 &&  other.gameObject.activeSelf == true )
		{
			other.gameObject.SendMessage("Dostalem");
			
			
			
		}
	   
	}
	 
	 
}
