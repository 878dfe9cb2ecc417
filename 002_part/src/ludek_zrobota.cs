/*
 * Runs a short-lived figure that falls until a ground raycast hits, then turns into a puff effect
 * and a coin.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class ludek_zrobota : MonoBehaviour
{
	public Transform trans;

	public bool kolideuje;

	public Animator animations;

	public float speed = 2;

	public GameObject puff;

	public bool koniec;

	public bool koniec2;

	public bool zadlugo;

	public GameObject moneta;

	public virtual IEnumerator Start()
	{
		trans = gameObject.transform;
		// If the figure has not touched ground by the end of this first second, zadlugo makes the
		// next Koniec remove it at once.
		yield return new WaitForSeconds(1f);
		zadlugo = true;
	}

	public virtual void Update()
	{
		Vector3 direction = trans.TransformDirection(new Vector3(0f, -0.02f, 0f));
		if (Physics.Raycast(new Vector3(trans.position.x + 0.06f, trans.position.y, trans.position.z), direction, 0.02f))
		{
			kolideuje = true;
		}
		else
		{
			kolideuje = false;
		}
		animations.SetBool("spada", kolideuje);
		// A new Koniec coroutine starts every frame. koniec is set before the one-second wait, so
		// only the first grounded frame schedules removal.
		StartCoroutine(Koniec());
	}

	public virtual IEnumerator Koniec()
	{
		bool flag = true;
		if (kolideuje == flag && !koniec)
		{
			koniec = true;
			yield return new WaitForSeconds(1f);
			if (!koniec2)
			{
				Zabijanie();
			}
		}
		if (zadlugo == flag && !koniec)
		{
			koniec = true;
			Zabijanie();
		}
	}

	public virtual void Zabijanie()
	{
		// Destroy takes effect at the end of the frame, so trans can still be read for the spawns.
		// The coin appears one unit above the figure.
		UnityEngine.Object.Destroy(gameObject);
		global::Organizer.LudekPeka = true;
		UnityEngine.Object.Instantiate(puff, trans.position, trans.rotation);
		UnityEngine.Object.Instantiate(moneta, new Vector3(trans.position.x, trans.position.y + 1, trans.position.z), trans.rotation);
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player" && !koniec2)
		{
			koniec2 = true;
			Zabijanie();
		}
	}
}
