/*
 * When an object on layer 13 enters the trigger, sends that object the HalkIn message and destroys
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class Halkowanie : MonoBehaviour
{
	public Halkowanie()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13)
		{
			other.gameObject.SendMessage("HalkIn");
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
