/*
 * Drives a repeating charge-and-fire cycle for a laser emitter while it is on screen. Each frame
 * Move runs Fire, then OdliczanieF, then copies alphaF onto both glow sprites. OdliczanieF owns
 * the slow timer skala and the glow fade skala2, and raises FireB when the glow peaks. Fire then
 * fades the beam in, spawns kula, plays the shot clip and fades the beam out.
 */
using System;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class LaserZmniejsz : MonoBehaviour
{
	public Transform laserPocz;

	public tk2dSprite laserCelow;

	public bool widzialny;

	public tk2dSprite GlowSzk1;

	public tk2dSprite GlowSzk2;

	private float skala = 0;

	private float skala2 = 0;

	private float skala3 = 0;

	private float skala4 = 0;

	public float odliczanie = 0.3f;

	public float odliczanieL = 1;

	public float odliczanieLS = 2;

	public bool blokada;

	public bool blokada2;

	public bool blok3;

	public bool FireB;

	public bool wTyl;

	public bool swiatelko;

	public bool wTylSwi;

	public float alphaF = 0;

	public bool WylaczL;

	public bool strzala;

	public GameObject fire;

	public GameObject kula;

	public GameObject AudioS;

	public AudioClip Audioladowanie;

	public AudioClip AudioStrzal;

	public bool s;

	public bool d;

	public LaserZmniejsz()
	{
		odliczanie = 0.3f;
		odliczanieL = 1;
		odliczanieLS = 2;
	}

	public virtual void Start()
	{
		int num = 0;
		UnityEngine.Color lhs = laserCelow.color;
		float num2 = lhs.a = (float) num;
		UnityEngine.Color num3 = laserCelow.color = lhs;
	}

	public virtual void Update()
	{
		Move();
	}

	public virtual void OnBecameInvisible()
	{
		widzialny = false;
	}

	public virtual void OnBecameVisible()
	{
		widzialny = true;
	}

	public virtual void Move()
	{
		bool flag = true;
		if (widzialny == flag)
		{
			// Fire runs before OdliczanieF, so a FireB raised this frame is acted on in the next
			// frame.
			Fire();
			OdliczanieF();
			float num = alphaF;
			UnityEngine.Color lhs = GlowSzk1.color;
			float num2 = default(float);
			UnityEngine.Color lhs2 = default(UnityEngine.Color);
			UnityEngine.Color lhs3 = default(UnityEngine.Color);
			float num3 = default(float);
			UnityEngine.Color lhs4 = default(UnityEngine.Color);
			num2 = (lhs.a = num);
			lhs2 = (GlowSzk1.color = lhs);
			num3 = alphaF;
			lhs4 = GlowSzk2.color;
			lhs4.a = num3;
			lhs3 = (GlowSzk2.color = lhs4);
		}
	}

	public virtual void OdliczanieF()
	{
		bool flag = true;
		// skala climbs at odliczanie per second, so 0.3 takes about 3.3 s to reach 1 and then
		// starts the glow phase. It only falls back while blokada2 is true, and the glow phase
		// keeps blokada2 cleared until it finishes.
		if (skala >= 1 && !wTyl)
		{
			wTyl = true;
			swiatelko = true;
		}
		else if (skala <= 0)
		{
			wTyl = false;
		}
		if (!wTyl)
		{
			skala += odliczanie * Time.deltaTime;
		}
		else if (wTyl == flag && blokada2 == flag)
		{
			skala -= odliczanie * Time.deltaTime;
		}
		if (swiatelko == flag && !wTylSwi)
		{
			blokada2 = false;
			skala2 += odliczanieL * Time.deltaTime;
			// Mathf.Lerp clamps its third argument to 0..1, so alphaF equals skala2 held within
			// that range.
			alphaF = Mathf.Lerp(0f, 1f, skala2);
			if (!d)
			{
				d = true;
				AudioS.GetComponent<AudioSource>().clip = Audioladowanie;
				AudioS.GetComponent<AudioSource>().pitch = 1f;
				AudioS.GetComponent<AudioSource>().Play();
			}
			// With odliczanieL at 1 the glow peaks after about one second. Reaching 1 arms FireB,
			// and the fade-out branch below also runs in this same frame.
			if (skala2 >= 1)
			{
				wTylSwi = true;
				FireB = true;
			}
		}
		if (swiatelko == flag && wTylSwi == flag)
		{
			skala2 -= odliczanieL * Time.deltaTime;
			d = false;
			alphaF = Mathf.Lerp(0f, 1f, skala2);
			if (skala2 <= 0)
			{
				wTylSwi = false;
				swiatelko = false;
				blokada2 = true;
			}
		}
	}

	public virtual void Fire()
	{
		bool flag = true;
		if (FireB == flag)
		{
			s = false;
			// Beam alpha is skala3 / 2, so with odliczanieLS at 2 it reaches about 0.5 after
			// roughly half a second, when the shot happens.
			skala3 += odliczanieLS * Time.deltaTime;
			UnityEngine.Color lhs = laserCelow.color;
			float num = lhs.a = skala3 / 2f;
			UnityEngine.Color num2 = laserCelow.color = lhs;
			if (skala3 > 1)
			{
				FireB = false;
				skala3 = 0f;
				skala4 = 0.5f;
				WylaczL = true;
				strzala = true;
				GameObject gameObject = (GameObject) UnityEngine.Object.Instantiate(kula, new Vector3(laserPocz.position.x, laserPocz.position.y, 0f), laserPocz.rotation);
				fire.SetActive(true);
			}
		}
		else if (!FireB && WylaczL == flag)
		{
			if (!s)
			{
				s = true;
				AudioS.GetComponent<AudioSource>().clip = AudioStrzal;
				AudioS.GetComponent<AudioSource>().pitch = 1f;
				AudioS.GetComponent<AudioSource>().Play();
			}
			skala4 -= odliczanieLS * Time.deltaTime;
			// skala4 starts at 0.5 and drops 2 per second, so fire hides about 0.05 s after the
			// shot and the beam is gone after about 0.25 s.
			if (skala4 < 0.4f && fire.activeSelf == flag)
			{
				fire.SetActive(false);
			}
			if (skala4 <= 0)
			{
				WylaczL = false;
			}
			float num3 = skala4;
			UnityEngine.Color lhs2 = laserCelow.color;
			float num4 = lhs2.a = num3;
			UnityEngine.Color num5 = laserCelow.color = lhs2;
		}
	}
}
