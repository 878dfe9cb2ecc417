/*
 * When a layer-13 collider enters this trigger, calls Mg on the player script if it exists, then
 * deactivates itself as a one-shot pickup.
 */
using System;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class MagnezZ : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13)
		{
			if (global::Org.instance.YouSkr != null)
			{
				global::Org.instance.YouSkr.Mg();
			}
			gameObject.SetActive(false);
		}
	}
}
