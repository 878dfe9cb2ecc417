/*
 * Breaks this object once forceImpact.imapktSila exceeds 10, or when a trigger tagged Bomba
 * enters, by spawning bomba in its place and destroying itself.
 */
using System;
using UnityEngine;

[Serializable]
public class tv : MonoBehaviour
{
	public GameObject tv_broken;
	public impactForce forceImpact;
	public bool rozwalony;
	public GameObject bomba;
	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		Move();
	}

	public virtual void Move () 
	{
		if(forceImpact.imapktSila <= 10)
		{
		}
		else
		{
			Rozwalam();
		}
	}

	public virtual void Rozwalam () {
		// Destroy takes effect at frame end, so the flag keeps Move and OnTriggerEnter from
		// spawning a second bomba in the same frame.
		if(rozwalony == false){
			rozwalony = true;
			Instantiate(bomba, this.gameObject.transform.position, this.gameObject.transform.rotation);
			Destroy(this.gameObject);
		}
	}

	public virtual void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Bomba") { 
			Rozwalam();
		}
	}

}
