/*
 * An expanding ring effect driven by `Move`. Each frame it grows two sprites and a collider
 * transform from zero toward their target sizes and fades the sprites out. It then deactivates
 * itself at full size or on `Org.Reset`. `start` must be true before `Move` runs, or the loop
 * exits at once.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class bomba3 : MonoBehaviour
{
	public virtual void Awake()
	{
		// Everything starts at zero so nothing shows or collides before `Move` runs.
		this.sprte1.scale = Vector3.zero;
		this.sprte2.scale = Vector3.zero;
		this.kolider.localScale = Vector3.zero;
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator Move()
	{
		while (this.start)
		{
			// `Blok` resets progress once at the start of each run and is cleared when the run
			// ends.
			if (!this.Blok)
			{
				this.Blok = true;
				this.skala = 0f;
				this.kolider.localScale = Vector3.zero;
			}
			// This overwrites `time` every frame. A first sprite up to 1.5 in size finishes in 0.5
			// s, a larger one in 1 s.
			if (this.wielSpr1 <= 1.5f)
			{
				this.time = 2f;
			}
			else if (this.wielSpr1 > 1.5f)
			{
				this.time = 1f;
			}
			this.skala += this.time * Time.deltaTime;
			// `Mathf.Lerp` clamps `skala` to 0..1. At `skala` 0.5 with the defaults, the sprites
			// are at 0.5 and 1.2, alpha is 0.5 and the collider is at 0.35.
			this.SkalaSpr1 = Mathf.Lerp(0f, this.wielSpr1, this.skala);
			this.SkalaSpr2 = Mathf.Lerp(0f, this.wielSpr2, this.skala);
			this.Alpha = Mathf.Lerp(1f, 0f, this.skala);
			this.sprte1.scale = new Vector3(this.SkalaSpr1, this.SkalaSpr1, this.SkalaSpr1);
			this.sprte2.scale = new Vector3(this.SkalaSpr2, this.SkalaSpr2, this.SkalaSpr2);
			this.sprte1.color = new Color(this.sprte1.color.r, this.sprte1.color.g, this.sprte1.color.b, this.Alpha);
			this.sprte2.color = new Color(this.sprte2.color.r, this.sprte2.color.g, this.sprte2.color.b, this.Alpha);
			this.SkalaKol = Mathf.Lerp(0f, this.wielkosc, this.skala);
			this.kolider.localScale = new Vector3(this.SkalaKol, this.SkalaKol, this.SkalaKol);
			if (this.skala >= 1f)
			{
				this.start = false;
				this.Blok = false;
				base.gameObject.SetActive(false);
				this.kolider.localScale = Vector3.zero;
			}
			// A reset ends the run the same way as finishing, at any progress.
			if (Org.Reset)
			{
				this.start = false;
				this.Blok = false;
				base.gameObject.SetActive(false);
				this.kolider.localScale = Vector3.zero;
			}
			yield return null;
		}
		yield break;
	}

	public float wielkosc = 0.7f;

	public float time = 1f;

	public bool start;

	public tk2dSprite sprte1;

	public tk2dSprite sprte2;

	public float wielSpr1 = 1f;

	public float wielSpr2 = 2.4f;

	public Transform kolider;

	private float skala;

	public bool Blok;

	private float SkalaSpr1;

	private float SkalaSpr2;

	private float SkalaKol;

	private float Alpha;
}
