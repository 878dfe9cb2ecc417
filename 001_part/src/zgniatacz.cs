/*
 * The trigger handler checks for the Enemy tag but takes no action on it.
 */
using System;
using UnityEngine;

[Serializable]
public class zgniatacz : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Enemy")
		{
		}
	}
}
