/*
 * A nuclear blast effect that tweens itself to twice `scala` and grows two light sprites through
 * `value1`. It fades them through `value2` in half the time and destroys itself one second after
 * growing.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class bombaAtom : MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		base.transform.localScale = Vector3.zero;
		this.Swiatelko.scale = new Vector3(0f, 0f, 0f);
		this.swiatelko2.scale = new Vector3(0f, 0f, 0f);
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
			},
			{
				"easetype",
				"easeOutQuad"
			}
		});
		// iTween calls the `onupdate` methods by name, so `value1` and `value2` must keep these
		// names.
		iTween.ValueTo(base.gameObject, new Hashtable
		{
			{
				"from",
				0
			},
			{
				"to",
				this.scala
			},
			{
				"time",
				this.speed
			},
			{
				"onupdate",
				"value1"
			},
			{
				"easetype",
				"easeOutQuad"
			}
		});
		iTween.ValueTo(base.gameObject, new Hashtable
		{
			{
				"from",
				1
			},
			{
				"to",
				0
			},
			{
				"time",
				this.speed / 2f
			},
			{
				"onupdate",
				"value2"
			},
			{
				"easetype",
				"easeOutQuad"
			}
		});
		// With `speed` 0.5, the lights are faded at 0.25 s, growth ends at 0.5 s, and the object
		// is destroyed at 1.5 s.
		yield return new WaitForSeconds(this.speed + 1f);
		UnityEngine.Object.Destroy(base.gameObject);
		yield break;
	}

	public virtual void value1(float x)
	{
		// The lights are sized at 4 and 5 times the tweened value, so with `scala` 1 they end at 4
		// and 5.
		this.Swiatelko.scale = new Vector3(x * 4f, x * 4f, x * 4f);
		this.swiatelko2.scale = new Vector3(x * 5f, x * 5f, x * 5f);
	}

	public virtual void value2(float x)
	{
		this.Swiatelko.color = this.Swiatelko.color.ColorA(x);
		this.swiatelko2.color = this.swiatelko2.color.ColorA(x);
		this.Swiatelko.GetCurrentSpriteDef();
		this.swiatelko2.GetCurrentSpriteDef();
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Layer 30 objects are only deactivated. Layer 8 and 17 hits also call `SpmSkrawki` and
		// record their position.
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17)
		{
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActiveRecursively(false);
		}
		else if (other.gameObject.layer == 30)
		{
			other.gameObject.SetActive(false);
		}
	}

	public float speed = 0.5f;

	public float scala = 1f;

	public tk2dSprite Swiatelko;

	public tk2dSprite swiatelko2;
}
