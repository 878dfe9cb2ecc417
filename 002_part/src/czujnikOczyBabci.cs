/*
 * Each layer 13 entry starts the BabciaN Atakuj coroutine on this component, so repeated entries
 * start more runs.
 */
using UnityEngine;
using System;

[Serializable]
public class czujnikOczyBabci : MonoBehaviour  {
	
	public BabciaN skr;
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
		
	}
	
	
	public virtual void  OnTriggerEnter ( Collider other  ){	
		if(other.gameObject.layer == 13) // layer13 == postac grasz¹ca	
		StartCoroutine(skr.Atakuj());

	}
	public virtual void Main(){
	}
}
