/*
 * A trigger sensor that sets widze on its linked babcia when a layer 13 collider enters, and
 * nothing here clears the flag.
 */
using UnityEngine;
using System;

[Serializable]
public class czuj3B : MonoBehaviour  {
	
	public babcia skr;
	
	public virtual void  Start (){
		
	}

	public virtual void  Update (){
	
	}
		
		
		  public virtual void  OnTriggerEnter ( Collider other  ){	
			if(other.gameObject.layer == 13) 
				skr.widze = true;
	
	}
	public virtual void Main(){
	}
}
