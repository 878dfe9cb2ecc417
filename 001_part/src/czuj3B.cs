/*
 * When an object on layer 13 enters this trigger, the linked babcia's widze flag is set to true.
 */
using UnityEngine;

[System.Serializable]
public class czuj3B : MonoBehaviour {

	public babcia skr;

	
	public virtual void Start (){
	
	}
	

	public virtual void Update (){
	
	}

	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.gameObject.layer == 13)
		{
			skr.widze = true;
		}
	}
}
