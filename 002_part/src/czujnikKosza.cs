/*
 * Destroys any entering object named soda1, then sends Soda to obsSkrypt, so each soda object is
 * reported once.
 */
using UnityEngine;
using System;

[Serializable]
public class czujnikKosza : MonoBehaviour  {
	
	public GameObject obsSkrypt;
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
	}
		
			
	public virtual void  OnTriggerEnter ( Collider other  ){				
			if(other.gameObject.name == ("soda1")){
				Destroy(other.gameObject);
				obsSkrypt.SendMessage("Soda");
			}
	}
	public virtual void Main(){
	}
}
