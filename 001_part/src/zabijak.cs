/*
 * Relays hits: a layer-13 object entering the trigger receives Dostalem with matka as argument,
 * and its own Dostalem forwards to matka.
 */
using System;
using UnityEngine;

[Serializable]
public class zabijak : MonoBehaviour
{
	public GameObject matka;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Dostalem()
	{
		matka.SendMessage("Dostalem");
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13)
		{
			other.gameObject.SendMessage("Dostalem", matka);
		}
	}
}
