/*
 * Plays an expanding, fading ring effect: the scale grows from 0 to 5 and the alpha falls from 1
 * to 0 as skala advances by speed per second. The object destroys itself one second after its
 * first frame.
 */
using System;
using UnityEngine;

[Serializable]
public class fala : MonoBehaviour
{
	public tk2dSprite sprite;

	public float skala;

	public float valueM;

	public float valueM2;

	public bool a;

	public float speed;

	public fala() => speed = 1f;

	public virtual void Start() => sprite.scale = Vector3.zero;

	public virtual void Update() => StartCoroutine(Fala());

	public virtual System.Collections.IEnumerator Fala()
	{
		sprite.scale = new Vector3(valueM, valueM, valueM);
		sprite.color = new Color(1f, 1f, 1f, valueM2);
		// Lerp clamps its factor at 1, so once skala reaches 1 (after one second at speed 1) the
		// scale holds at 5 and the alpha at 0.
		if (!(valueM >= 5f))
		{
			skala += speed * Time.deltaTime;
			valueM = Mathf.Lerp(0f, 5f, skala);
			valueM2 = Mathf.Lerp(1f, 0f, skala);
		}
		// a ensures that only the first of the coroutines started every frame schedules the
		// destroy.
		if (!a)
		{
			a = true;
			yield return new WaitForSeconds(1f);
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
