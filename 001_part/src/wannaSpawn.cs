/*
 * Keeps one spawned copy of obiektSpam and reuses it. Wylacz hides a non-kinematic copy and sets
 * nowyZrob, so Reset reactivates it at the spawner with a random x between -1.3 and 0.9. A
 * kinematic copy is dropped instead, so Reset instantiates a fresh one.
 */
using UnityEngine;
using System;

[Serializable]
public class wannaSpawn : MonoBehaviour
{

	public GameObject obiket;
	public GameObject obiektSpam;
	public Vector3 pozPoczatek;
	public Vector3 pozRot;
	public bool nowyZrob;
	public virtual void  Start (){
	}
	public virtual void  Update (){
	}
	public virtual void  Reset (){
		if((obiket == null	&&	nowyZrob == false))	{
			obiket =(GameObject)Instantiate(obiektSpam,transform.position,transform.rotation);
			pozPoczatek = obiket.transform.localPosition;
			pozRot = obiket.transform.localEulerAngles;
		}else	if((obiket != null	&&	nowyZrob == true	&&	obiket.GetComponent<Rigidbody>() != null	&&	obiket.GetComponent<Rigidbody>().isKinematic == false))	{
			obiket.SetActive(true);
			nowyZrob = false;
			obiket.transform.position = this.transform.position;
			obiket.transform.PosX(UnityEngine.Random.Range(-1.3f,0.9f));
			obiket.transform.rotation = transform.rotation;
			// Zeroing both velocities stops any motion left over from before the copy was hidden.
			obiket.GetComponent<Rigidbody>().velocity = Vector3.zero;
			obiket.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		}
	}
	public virtual void  Wylacz (){
		if((obiket !=	null))	{
			if(((obiket.GetComponent<Rigidbody>().isKinematic == false)))	{
				obiket.SetActive(false);
				nowyZrob = true;
			}else	if((obiket.GetComponent<Rigidbody>().isKinematic == true))	{
				obiket = null;
				nowyZrob  = false;
			}
		}
	}
}
