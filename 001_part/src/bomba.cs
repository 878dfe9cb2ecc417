/*
 * A one-shot blast that records its position in `Org.Boom3Poz`, grows from zero, and destroys
 * itself after `speed` seconds or on `Org.Reset`.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class bomba : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		Org.Boom3Poz = base.transform.position;
		// Only `id` 1 is renamed and spawns the `fala` object at the blast.
		if (this.id == 1)
		{
			base.gameObject.name = "B";
			UnityEngine.Object.Instantiate(this.fala, base.transform.position, base.transform.rotation);
		}
		base.transform.localScale = Vector3.zero;
		// `&&` binds tighter than `||`, so `id` 1 always grows to full `scala`, whatever `Maly` or
		// `Halk` say.
		if (!Org.Maly && !Org.Halk || this.id == 1)
		{
			iTween.ScaleTo(base.gameObject, new Hashtable
			{
				{
					"x",
					this.scala
				},
				{
					"y",
					this.scala
				},
				{
					"z",
					this.scala
				},
				{
					"time",
					this.speed
				},
				{
					"easetype",
					"easeOutQuad"
				}
			});
		}
		else if (Org.Maly)
		{
			iTween.ScaleTo(base.gameObject, new Hashtable
			{
				{
					"x",
					this.scala / 4f
				},
				{
					"y",
					this.scala / 4f
				},
				{
					"z",
					this.scala / 4f
				},
				{
					"time",
					this.speed
				}
			});
		}
		else if (Org.Halk)
		{
			iTween.ScaleTo(base.gameObject, new Hashtable
			{
				{
					"x",
					this.scala * 2f
				},
				{
					"y",
					this.scala * 2f
				},
				{
					"z",
					this.scala * 2f
				},
				{
					"time",
					this.speed
				}
			});
		}
		yield return new WaitForSeconds(this.speed);
		UnityEngine.Object.Destroy(base.gameObject);
		yield break;
	}

	public virtual void Update()
	{
		if (Org.Reset)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Layer 8 and 17 objects are deactivated. Layer 16 objects get a `Dostalem` message, but
		// only from an `id` 1 blast and only while they are active.
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17)
		{
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActive(false);
		}
		else if (other.gameObject.layer == 16 && this.id == 1 && other.gameObject.activeSelf)
		{
			// `SendMessage` requires a receiver by default, so the target needs a `Dostalem`
			// method or Unity logs an error.
			other.gameObject.SendMessage("Dostalem");
		}
	}

	public GameObject parikle;

	public GameObject parikleSzklo;

	public float speed = 0.5f;

	public float scala = 1f;

	public int id = 1;

	public GameObject fala;
}
