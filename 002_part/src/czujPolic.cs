using UnityEngine;
using System;

[Serializable]
public class czujPolic : MonoBehaviour  {
	
	public GameObject matka;
	
	public virtual void  Start (){
		
	}
	
	public virtual void  Update (){
	}
	
	
	
		
	/// <summary>
	/// Passes the call to the parent object, so the kill logic lives on matka.
	/// </summary>
	public virtual void ZabijMnie(){ //zabija babcie i kolejno skrypt w Parasolu zabija parasol
		
		matka.SendMessage("ZabijMnie");
					
		
		
		}
		
		
		
		
	
	
	public virtual void Main(){
	}
}
