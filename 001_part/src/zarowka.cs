/*
 * A bulb that a hit from layer 30, 13, 19 or 21 breaks once. It swaps in a rotated break
 * animation, plays a pop on a rotating shared source and counts toward KasynoSkr's total, which
 * opens the safe when reached.
 */
using System;
using UnityEngine;

[Serializable]
public class zarowka : MonoBehaviour
{
	public GameObject Bulb;

	public GameObject Anim;

	public tk2dAnimatedSprite AnimS;

	public GameObject SprSwieci;

	public AudioSource[] Saudio;

	public AudioClip[] AudioPuhh;

	public bool rozbity;

	public Transform tlo;

	public GameObject KasynoKont;

	public KasynoS KasynoSkr;

	public virtual void Start()
	{
		// Saudio needs at least four slots, which are overwritten with the shared Org sources.
		Saudio[0] = Org.Asource1;
		Saudio[1] = Org.Asource2;
		Saudio[2] = Org.Asource3;
		Saudio[3] = Org.Asource4;
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 30 && !rozbity)
		{
			Dostalem();
		}
		else if (other.gameObject.layer == 13 && !rozbity)
		{
			Dostalem();
		}
		else if (other.gameObject.layer == 19 && !rozbity)
		{
			Dostalem();
		}
		else if (other.gameObject.layer == 21 && !rozbity)
		{
			Dostalem();
		}
	}

	public virtual void Dostalem()
	{
		// Obr is static and shared by all bulbs. Each hit adds 20 while Obr is at most 260, so 260
		// becomes 280 and the next hit wraps it to -180.
		if (AKasyno.Obr <= 260f)
		{
			AKasyno.Obr += 20f;
		}
		else
		{
			AKasyno.Obr = -180f;
		}
		rozbity = true;
		Bulb.SetActive(false);
		Anim.transform.locRotEulZ(AKasyno.Obr);
		tlo.locRotEulZ(AKasyno.Obr);
		Anim.SetActive(true);
		AnimS.Play();
		AudioPl();
		KasynoSkr.ZarRozb += 1f;
		if (KasynoSkr.ZarRozb >= KasynoSkr.ZarowkiLiczb && !KasynoSkr.rozbitySejf)
		{
			KasynoKont.SendMessage("OtwSej");
		}
	}

	public virtual void AudioPl()
	{
		// idAudio cycles 0, 1, 2, 0, so only the first three Saudio entries are played.
		if (AKasyno.idAudio <= 1)
		{
			AKasyno.idAudio++;
		}
		else
		{
			AKasyno.idAudio = 0;
		}
		float pitch = UnityEngine.Random.Range(0.8f, 1.24f);
		// The integer Range excludes 3, so it picks clip 0, 1 or 2.
		int index = UnityEngine.Random.Range(0, 3);
		Saudio[AKasyno.idAudio].pitch = pitch;
		Saudio[AKasyno.idAudio].clip = AudioPuhh[index];
		Saudio[AKasyno.idAudio].Play();
	}
}
