/*
 * Each frame casts a 0.02-unit ray along local −y from a point 0.06 world-x units aside. It stores
 * the hit in kolideuje and feeds it to the Animator's "spada" bool. Zabijanie destroys the object,
 * sets Organizer.LudekPeka and spawns puff and a coin one unit higher. It runs 1 second after the
 * first hit, on entering a Player-tagged trigger, or on the first frame after zadlugo is set,
 * whichever comes first.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ludek_zrobota : MonoBehaviour
{
	public Transform trans;

	public bool kolideuje;

	public Animator animations;

	public float speed;

	public GameObject puff;

	public bool koniec;

	public bool koniec2;

	public bool zadlugo;

	public GameObject moneta;

	public ludek_zrobota()
	{
		speed = 2f;
	}

	public virtual IEnumerator Start()
	{
		trans = base.gameObject.transform;
		yield return new WaitForSeconds(1f);
		zadlugo = true;
	}

	public virtual void Update()
	{
		Vector3 vector = trans.TransformDirection(new Vector3(0f, -0.02f, 0f));
		Vector3 position = trans.position;
		Vector3 vector2 = new Vector3(position.x + 0.06f, trans.position.y, trans.position.z);
		if (Physics.Raycast(vector2, vector, 0.02f))
		{
			kolideuje = true;
		}
		else
		{
			kolideuje = false;
		}
		animations.SetBool("spada", kolideuje);
		// A coroutine starts every frame, but koniec lets only the first qualifying call act; the
		// rest finish at once.
		StartCoroutine(Koniec());
	}

	public virtual IEnumerator Koniec()
	{
		if (kolideuje && !koniec)
		{
			koniec = true;
			yield return new WaitForSeconds(1f);
			// koniec2 stops a second Zabijanie if the player trigger already ran it during the 1
			// second wait.
			if (!koniec2)
			{
				Zabijanie();
			}
		}
		// zadlugo is set 1 second after Start. If no ray hit began by then, the next frame
		// destroys the object.
		if (zadlugo && !koniec)
		{
			koniec = true;
			Zabijanie();
		}
	}

	public virtual void Zabijanie()
	{
		// Destroy is deferred to the end of the frame, so trans is still readable for the spawns
		// below.
		UnityEngine.Object.Destroy(base.gameObject);
		Organizer.LudekPeka = true;
		UnityEngine.Object.Instantiate(puff, trans.position, trans.rotation);
		UnityEngine.Object.Instantiate(moneta, new Vector3(trans.position.x, trans.position.y + 1f, trans.position.z), trans.rotation);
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
