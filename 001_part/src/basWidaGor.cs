/*
 * Gives gravity back to layer 19 rigidbodies that reach this trigger, undoing the gravity loss
 * from the water volume. After each hit, `pocz` blocks all objects for one second.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class basWidaGor : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 19 && !this.pocz && other.gameObject.GetComponent<Rigidbody>() != null)
		{
			other.gameObject.GetComponent<Rigidbody>().useGravity = true;
			base.StartCoroutine(this.Poczekj());
		}
	}

	public virtual IEnumerator Poczekj()
	{
		this.pocz = true;
		yield return new WaitForSeconds(1f);
		this.pocz = false;
		yield break;
	}

	public bool pocz;
}
