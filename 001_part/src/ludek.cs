/*
 * A wandering walker. Update moves it along local x at speed while idzie is set, and turns it in
 * place while koliduje is true. Rejkastowanie casts a 1-unit ray along local +x and stores the hit
 * in koliduje. It then waits a random 0.1 to 1 second and restarts itself through Przelaz1 and
 * Przelaz2, so the check repeats for the object's lifetime.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ludek : MonoBehaviour
{
	public bool idzie;

	public Transform trans;

	public float speed;

	public bool obrot;

	public bool obrotOdlicz;

	public bool koliduje;

	public int kierunek;

	public ludek()
	{
		speed = 2f;
		kierunek = 1;
	}

	public virtual void Start()
	{
		trans = base.gameObject.transform;
		StartCoroutine(Rejkastowanie());
	}

	public virtual void Update()
	{
		Move();
	}

	public virtual IEnumerator Rejkastowanie()
	{
		Vector3 vector = base.transform.TransformDirection(new Vector3(1f, 0f, 0f));
		Debug.DrawRay(base.transform.position, vector, Color.green, 1f);
		if (Physics.Raycast(base.transform.position, vector, 1f))
		{
			koliduje = true;
		}
		else
		{
			koliduje = false;
		}
		float delay = UnityEngine.Random.Range(0.1f, 1f);
		yield return new WaitForSeconds(delay);
		Przelaz1();
	}

	public virtual void Przelaz1()
	{
		Przelaz2();
	}

	public virtual void Przelaz2()
	{
		StartCoroutine(Rejkastowanie());
	}

	public virtual void Move()
	{
		if (idzie)
		{
			trans.Translate(speed * Time.deltaTime, 0f, 0f);
		}
		if (koliduje)
		{
			obrot = true;
		}
		else
		{
			obrot = false;
			// While the way is clear, kierunek rerolls each frame to 1 or 2, because the int upper
			// bound is exclusive. The turn direction is therefore fixed at the frame an obstacle
			// appears.
			kierunek = UnityEngine.Random.Range(1, 3);
		}
		if (obrot)
		{
			if (kierunek == 1)
			{
				// 190 degrees per second, scaled by frame time.
				trans.Rotate(0f, 190f * Time.deltaTime, 0f);
			}
			else
			{
				trans.Rotate(0f, -190f * Time.deltaTime, 0f);
			}
		}
	}
}
