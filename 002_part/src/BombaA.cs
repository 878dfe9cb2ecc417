/*
 * Grows this object from zero scale to a size picked by the Org.Maly and Org.Halk flags, then
 * deactivates it shortly after the tween ends, and Odnowa can replay that cycle. Objects on layers
 * 8 or 17 entering its trigger are turned off after Org.SpmSkrawki runs and Org.pozSkr takes their
 * position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class BombaA : MonoBehaviour
{
	public GameObject parikle;
	public GameObject parikleSzklo;
	
	public float speed = 0.5f;
	public float scala = 1;
	 
	 
    public void Start() 
    {
		Odnowa();
	}
		
    public void Odnowa()// Zwolna rosnące uderzenie oraz wyłączanie
    {
    	bool l = true;
    	iTween.Stop(gameObject);
    	transform.localScale = Vector3.zero;
	    if(Org.Maly == false && Org.Halk == false)//Wielkosc bomby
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
	    // Clearing old timers keeps an earlier run from hiding a replayed bomb early; with speed
	    // 0.5 it hides at 0.6 seconds, just after the tween ends.
	    StopAllCoroutines();
	    StartCoroutine(CoroutineMoja());
	    
	 }

    public IEnumerator CoroutineMoja()
    {
    	yield return new WaitForSeconds(speed+0.1f);
	    gameObject.SetActive(false);
    }
	
	public void Update () 
	{
		
	}
	
	public void OnTriggerEnter(Collider other) 
	{
	
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17)
		{
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActive(false);
			
		}
	   
	}
	 
	 
}
