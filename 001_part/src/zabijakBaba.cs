/*
 * When a layer-13 object enters the trigger and Org.instance.YouSkr exists, calls TrzepBabci on it
 * and logs babciaHit.
 */
using System;
using UnityEngine;

[Serializable]
public class zabijakBaba : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13 && Org.instance.YouSkr != null)
		{
			Org.instance.YouSkr.TrzepBabci();
			MonoBehaviour.print("babciaHit");
		}
	}
}
