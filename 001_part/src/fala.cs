/*
 * Plays a ring that grows and fades: the tk2dSprite scales from 0 up to 5 while its alpha falls
 * from 1 to 0, and the object is destroyed one second after the first Update. Fala is started
 * every frame; each run applies the current values and then advances them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class fala : MonoBehaviour
{
    public tk2dSprite sprite;
    public float skala;
    public float valueM;
    public float valueM2;
    public bool a;
    public float speed = 1f;

	public fala() : base()
    {
		this.speed = 1f;
	}

	public virtual void Start()
    {
		this.sprite.scale = Vector3.zero;

	}

	public virtual void Update()
    {
		StartCoroutine(Fala());
    }

	public virtual IEnumerator Fala()
    {
		float size = this.valueM;
		this.sprite.scale = new Vector3(size, size, size);
		this.sprite.color = new Color(1f, 1f, 1f, this.valueM2);
		// skala grows by speed per second and Lerp clamps it, so with speed 2 full size is reached
		// after 0.5 s. Values are applied before advancing, one frame behind.
		if (this.valueM < 5f)
		{
            
            
			this.skala += this.speed * Time.deltaTime;
			this.valueM = Mathf.Lerp(0, 5, this.skala);
			this.valueM2 = Mathf.Lerp(1, 0, this.skala);
		}
		// Only the first run passes this guard, so exactly one destroy is scheduled.
		if (this.a == false)
		{
			this.a = true;
			yield return new WaitForSeconds(1);
			Destroy(gameObject);
		}
	}
}
