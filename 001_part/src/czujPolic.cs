/*
 * Passes a ZabijMnie call on to the matka object by SendMessage.
 */
using UnityEngine;

[System.Serializable]
public class czujPolic : MonoBehaviour {

	public GameObject matka;
	
	public virtual void Start (){
	
	}
	

	public virtual void Update (){
	
	}

	
	public virtual void ZabijMnie (){
		matka.SendMessage ("ZabijMnie");
	}
}
