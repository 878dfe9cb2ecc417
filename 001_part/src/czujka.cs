/*
 * Two sensors, named "cL" and "cP", tell the linked babcia which side was touched. Any object that
 * is not on layer 14 sets one direction flag and clears the other.
 */
using UnityEngine;

[System.Serializable]
public class czujka : MonoBehaviour {

	public babcia skrypt;

	public virtual void Start (){
	
	}
	

	public virtual void Update (){
	
	}

	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.gameObject.layer != 14 && this.name == "cL")
		{
			skrypt.lewo = true;
			skrypt.prawo = false;
		}
		else if(other.gameObject.layer != 14 && this.name == "cP")
		{
			skrypt.lewo = false;
			skrypt.prawo = true;
		}
	}
}
