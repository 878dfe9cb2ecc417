/*
 * When an object on layer 13 enters, skr.Atakuj is started as a coroutine owned by this sensor,
 * not by skr.
 */
using UnityEngine;

[System.Serializable]
public class czujnikOczyBabci : MonoBehaviour {

	
	public BabciaN skr;

	public virtual void  Start (){

	}
	

	public virtual void  Update (){
	
	}

	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		if(other.gameObject.layer == 13)
		{
			StartCoroutine(skr.Atakuj());
		}

	}
}
