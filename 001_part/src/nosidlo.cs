/*
 * Lets this holder grab and throw obiekt in step with SkrLudek.nosze: Update compares that flag
 * with mamto, so Chwytam runs once when it turns true and Puszczam once when it turns false.
 * Grabbing strips the Rigidbody and parents the object here; releasing rebuilds it and launches
 * the object toward cel.
 */
using System;
using UnityEngine;

[Serializable]
public class nosidlo : MonoBehaviour
{
	public PlayerMoj SkrLudek;

	public Transform trans;

	public GameObject obiekt;

	public bool mamto;

	public float rigHolderMasa;

	public Transform cel;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Move();
		Obsluga();
	}

	public virtual void Obsluga()
	{
		if (SkrLudek.nosze && !mamto)
		{
			mamto = true;
			Chwytam();
		}
		if (!SkrLudek.nosze && mamto)
		{
			mamto = false;
			Puszczam();
		}
	}

	public virtual void Chwytam()
	{
		if ((UnityEngine.Object)obiekt != (UnityEngine.Object)null)
		{
			((impactForce)obiekt.GetComponent(typeof(impactForce))).enabled = false;
			// The mass is saved because the Rigidbody is destroyed next, and Puszczam restores it
			// on the new one.
			rigHolderMasa = obiekt.GetComponent<Rigidbody>().mass;
			UnityEngine.Object.Destroy((UnityEngine.Object)obiekt.GetComponent<Rigidbody>());
			obiekt.transform.position = trans.position;
			obiekt.transform.parent = base.gameObject.transform;
			obiekt.GetComponent<Collider>().enabled = false;
		}
	}

	public virtual void Puszczam()
	{
		if ((UnityEngine.Object)obiekt != (UnityEngine.Object)null)
		{
			obiekt.GetComponent<Collider>().enabled = true;
			obiekt.transform.parent = null;
			obiekt.AddComponent(typeof(Rigidbody));
			obiekt.GetComponent<Rigidbody>().constraints = (RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY);
			obiekt.GetComponent<Rigidbody>().mass = rigHolderMasa;
			((impactForce)obiekt.GetComponent(typeof(impactForce))).enabled = true;
			Vector3 vector = cel.position - trans.position;
			vector = vector.normalized;
			// The impulse is 15 times SkrLudek.moc along the unit vector from trans to cel; with
			// moc 2 that is 30.
			obiekt.GetComponent<Rigidbody>().AddForce(vector * 15f * SkrLudek.moc, ForceMode.Impulse);
		}
	}

	public virtual void Move()
	{
	}
}
