/*
 * A trigger sensor that sets widze on the linked Homer when a layer 13 collider enters.
 */
using UnityEngine;
using System;

[Serializable]
public class czujnik : MonoBehaviour  {
	
	public  Homer skr;
	
	public virtual void  Start (){
		
	}
	
	
	
	public virtual void  OnTriggerEnter ( Collider other  ){	
		if(other.gameObject.layer == 13) // layer13 == postac grasz¹ca
			skr.widze = true;
	}
	public virtual void Main(){
	}
}
