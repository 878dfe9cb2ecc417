/*
 * Forwards UfoBoom as a message to skrAnim; the other callbacks are empty.
 */
using UnityEngine;
using System;

[Serializable]
public class ufoRozp : MonoBehaviour
{

	public GameObject skrAnim;
	public virtual void  Start (){
	}
	public virtual void  Update (){
	}
	public virtual void  UfoBoom (){
		skrAnim.SendMessage("UfoBoom");
	}
	public virtual void  OnCollisionEnter ( Collision other  ){
	}}
