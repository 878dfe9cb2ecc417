/*
 * Walks an object along its local x axis and turns it while a raycast finds something ahead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class ludek : MonoBehaviour
{
	public bool idzie;

	public Transform trans;

	public float speed = 2;

	public bool obrot;

	public bool obrotOdlicz;

	public bool koliduje;

	public int kierunek = 1;

	public virtual void Start()
	{
		trans = gameObject.transform;
		StartCoroutine(Rejkastowanie());
	}

	public virtual void Update()
	{
		Move();
	}

	public virtual IEnumerator Rejkastowanie()
	{
		Vector3 fwd = transform.TransformDirection(new Vector3(1f, 0f, 0f));
		Debug.DrawRay(transform.position, fwd, Color.green, 1f);
		// Probes 1 unit along local +x, waits 0.1 to 1 s, then starts a fresh copy of itself
		// through Przelaz1 and Przelaz2, repeating indefinitely.
		if (Physics.Raycast(transform.position, fwd, 1f))
		{
			koliduje = true;
		}
		else
		{
			koliduje = false;
		}
		float scnds = UnityEngine.Random.Range(0.1f, 1f);
		yield return new WaitForSeconds(scnds);
		Przelaz1();
	}

	public virtual void Przelaz1()
	{
		Przelaz2();
	}

	public virtual void Przelaz2()
	{
		StartCoroutine(Rejkastowanie());
	}

	public virtual void Move()
	{
		bool flag = true;
		if (idzie == flag)
		{
			trans.Translate(speed * Time.deltaTime, 0f, 0f);
		}
		if (koliduje == flag)
		{
			obrot = true;
		}
		else
		{
			obrot = false;
			// Integer Random.Range excludes the upper bound, so kierunek is 1 or 2. It is
			// re-rolled every clear frame, so the turn direction is fixed when a hit begins. The
			// object then turns at 190 degrees per second.
			kierunek = UnityEngine.Random.Range(1, 3);
		}
		if (obrot == flag)
		{
			if (kierunek == 1)
			{
				trans.Rotate(0f, 190 * Time.deltaTime, 0f);
			}
			else
			{
				trans.Rotate(0f, -190 * Time.deltaTime, 0f);
			}
		}
	}
}
