/*
 * Reacts to trigger contacts. Layers 8 and 17 start SYou's detonation while SYou.BedzieBoom is set
 * and a is false, and layer 27 plays a metal sound. Opoznieni holds a for 0.2 seconds and then
 * clears both a and hit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Zgniat : MonoBehaviour
{
	public You SYou;

	public bool hit;

	public bool a;

	public AudioClip AudioMetal;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator Opoznieni()
	{
		if (hit && !a)
		{
			a = true;
			yield return new WaitForSeconds(0.2f);
			a = false;
			hit = false;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 8 && !a && SYou.BedzieBoom)
		{
			SYou.DetonacjaRozp();
			hit = true;
		}
		else if (other.gameObject.layer == 17 && !a && SYou.BedzieBoom)
		{
			SYou.DetonacjaRozp();
			hit = true;
		}
		else if (other.gameObject.layer == 27)
		{
			Org.Asource1.GetComponent<AudioSource>().clip = AudioMetal;
			// Randomizes pitch between 0.97 and 1.13 on the shared source.
			Org.Asource1.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.97f, 1.13f);
			Org.Asource1.GetComponent<AudioSource>().Play();
		}
	}

	public virtual void ZBabC()
	{
		SYou.StartedJump = false;
		// A deactivated object gets no further trigger calls.
		base.gameObject.SetActive(false);
		SYou.BedzieBoom = false;
	}
}
