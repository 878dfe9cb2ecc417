/*
 * For any entering collider not on layer 14, the object named cL sets lewo and clears prawo on the
 * linked babcia, and cP does the reverse.
 */
using UnityEngine;
using System;

[Serializable]
public class czujka : MonoBehaviour  {
	public babcia skrypt;
	
	public virtual void  Start (){
		
	}

	public virtual void  Update (){
		
	}
	
	
public virtual void  OnTriggerEnter ( Collider other  ){
	if(other.gameObject.layer != 14 && gameObject.name == ("cL")){
		skrypt.lewo = true;
			skrypt.prawo = false;}
	else if (other.gameObject.layer != 14 && gameObject.name == ("cP")){
		skrypt.lewo = false;
			skrypt.prawo = true;
	}
		
	
}
public virtual void Main(){
}
}
