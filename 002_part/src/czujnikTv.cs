/*
 * Sends the first entering rigidbody object that is tagged Tv or on layer 19, and not tagged Wa,
 * to Homer through MamTv, then deactivates itself.
 */
using UnityEngine;
using System;

[Serializable]
public class czujnikTv : MonoBehaviour  {
	public GameObject Homer;
	
	public virtual void  Start (){
		
	}
	
	
	
	public virtual void  OnTriggerEnter ( Collider other  ){	
		if(other.gameObject.tag == ("Tv") && other.gameObject.tag !=("Wa") || other.gameObject.layer == 19 && other.gameObject.tag !=("Wa")){// layer19 == mediaBox
			if(other.gameObject.GetComponent<Rigidbody>() != null){
			Homer.SendMessage("MamTv",other.gameObject);
			
			gameObject.SetActive(false);}}
		
	}
	public virtual void Main(){
	}
}
