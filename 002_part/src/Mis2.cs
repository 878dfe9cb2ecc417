/*
 * Empty MonoBehaviour: Start and Update have no body.
 */
using UnityEngine;
using Boo.Lang;

public class Mis2 : MonoBehaviour {
	
	public virtual void Start (){
	}
	
	public virtual void Update (){
	}
}
