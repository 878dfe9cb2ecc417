/*
 * On a trigger entry from a layer 13 collider, calls YouSkr.Mg when it is present and deactivates
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class MagnezZ : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13)
		{
			if ((bool)Org.instance.YouSkr)
			{
				Org.instance.YouSkr.Mg();
			}
			base.gameObject.SetActive(value: false);
		}
	}
}
