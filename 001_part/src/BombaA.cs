/*
 * A pooled blast effect that grows from zero over `speed` seconds, then deactivates itself, and
 * deactivates any layer 8 or 17 object it touches. Calling `Odnowa` again restarts the whole
 * grow-and-hide cycle.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BombaA : MonoBehaviour
{
	public virtual void Start()
	{
		this.Odnowa();
	}

	public virtual void Odnowa()
	{
		iTween.Stop(base.gameObject);
		base.transform.localScale = Vector3.zero;
		// With `scala` 1, the target size is 1 normally, 0.25 when `Org.Maly` is set, and 2 when
		// `Org.Halk` is set. `Maly` wins if both flags are set, and only the normal branch eases.
		if (!Org.Maly && !Org.Halk)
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
		// Stops the pending deactivation from an earlier cycle so a reused object isn't hidden
		// early.
		base.StopAllCoroutines();
		base.StartCoroutine(this.CoroutineMoja());
	}

	public virtual IEnumerator CoroutineMoja()
	{
		// With `speed` 0.5, the object hides at 0.6 s, just after the tween finishes.
		yield return new WaitForSeconds(this.speed + 0.1f);
		base.gameObject.SetActive(false);
		yield break;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17)
		{
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActive(false);
		}
	}

	public GameObject parikle;

	public GameObject parikleSzklo;

	public float speed = 0.5f;

	public float scala = 1f;
}
