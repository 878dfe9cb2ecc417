/*
 * A breakable physics prop: while it is visible it samples its rigidbody velocity every half
 * second, and collisions on certain layers turn that sample into an impact strength. A weak impact
 * is ignored, a middle one counts a hit and darkens the sprite, and a strong one breaks the object
 * at once. Breaking goes through Dostalem, which notifies skr or spawns PartTvKill, sends coins
 * through the shared Org counters, sets off effects chosen by the type flags, deactivates the
 * object and plays a break sound. Reset restores the pose, physics and durability captured in
 * Awake so the object can be used again.
 */
using System;
using System.Collections;

using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Cos : MonoBehaviour
{
	public float SilaWytrzymImpaktu;

	/// <summary>
	/// Sets the impact thresholds in OnCollisionEnter: above twice this value the object breaks,
	/// and at or below a quarter of it the impact is ignored.
	/// </summary>
	private float silaRozbicia;

	public float iloscMonet;

	public Transform trans;

	public bool widzialny;

	public Vector3 oldVelocity;

	public Vector3 NewVelocity;

	public Rigidbody myRig;

	public Cos KolSkryCos;

	public float imapktSila;

	public float liczbaKolizji;

	public float liczbaKolWytrzym;

	public float liczbaKolWPocz;

	public tk2dSprite tk;

	public GameObject b;

	public GameObject[] monKont;

	public GameObject[] monKont3;

	public GameObject skr;

	public bool opoznienie;

	public bool ifTv;

	public bool ifGaz;

	public bool ifLodowka;

	public bool ifPralka;

	public bool ifTvKill;

	public GameObject PartTvKill;

	public GameObject bombCos;

	public bombCos bombCosS;

	public GameObject Czastka1;

	public GameObject Czastka2;

	public float tvZapalnik;

	public bool reset;

	public Vector3 pozStart;

	public Quaternion rotStart;

	public bool opz;

	public Color myColor;

	public GameObject boomLod;

	public AudioClip audioBreak;

	public GameObject ASource1;

	public GameObject ASource2;

	public GameObject ASource3;

	public Transform myParent;

	public wLocieKill WlocieSkr;

	public bool petlaRozp;

	public Cos()
	{
		silaRozbicia = 2f;
		iloscMonet = 1f;
		// Number of counted hits the object survives. With 3, the fourth counted hit breaks it.
		liczbaKolWytrzym = 3L;
		tvZapalnik = 1f;
	}

	public virtual void Awake()
	{
		trans = gameObject.transform;
		tk = (tk2dSprite)gameObject.GetComponent(typeof(tk2dSprite));
		pozStart = transform.localPosition;
		rotStart = transform.rotation;
		b.SetActive(false);
		// Keeps the starting durability so Reset can restore it after layer 10 triggers have
		// lowered it.
		liczbaKolWPocz = liczbaKolWytrzym;
		myColor = tk.color;
		// Requires a parent, because parent.gameObject on a null parent throws. Reset reattaches
		// the object to this parent.
		myParent = gameObject.transform.parent.gameObject.transform;
	}

	public virtual void Start()
	{
		myRig = gameObject.GetComponent<Rigidbody>();
		b.SetActive(false);
		liczbaKolizji = 0f;
		myRig.velocity = Vector3.zero;
	}

	public virtual void FixedUpdate()
	{
	}

	public virtual void Reset()
	{
		petlaRozp = false;
		GetComponent<Rigidbody>().isKinematic = false;
		gameObject.transform.parent = myParent;
		trans.rotation = rotStart;
		trans.localPosition = pozStart;
		GetComponent<Rigidbody>().useGravity = true;
		GetComponent<Rigidbody>().velocity = Vector3.zero;
		GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		liczbaKolizji = 0f;
		NewVelocity = Vector3.zero;
		tvZapalnik = 1f;
		imapktSila = 0f;
		tk.color = myColor;
		liczbaKolWytrzym = liczbaKolWPocz;
		opz = false;
		gameObject.transform.parent = myParent;
	}

	public virtual void Update()
	{
		bool flag = true;
		if (gameObject.activeSelf == flag)
		{
			// A coroutine starts every frame, but the opz guard in SprVeloc makes all but one per
			// half second return at once.
			StartCoroutine(SprVeloc());
		}
	}

	public virtual void LiczbaKolLiczbaWytrz()
	{
		// Breaks only once the count goes past the limit. With a limit of 3, hits 1 to 3 pass and
		// hit 4 calls Dostalem and clears the count.
		if (!(liczbaKolizji <= liczbaKolWytrzym))
		{
			Dostalem();
			liczbaKolizji = 0f;
		}
	}

	public virtual IEnumerator SprVeloc()
	{
		bool flag = true;
		if (!opz)
		{
			opz = true;
			if (widzialny == flag)
			{
				// NewVelocity takes the sample from the previous tick, so it lags the rigidbody by
				// one half-second period. When the object is slow (0.1 or less) or off screen,
				// NewVelocity is zero, and the layer 8, 16 and 17 checks then ignore the contact.
				if (!(GetComponent<Rigidbody>().velocity.magnitude <= 0.1f))
				{
					NewVelocity = oldVelocity;
					oldVelocity = myRig.velocity;
				}
				else
				{
					NewVelocity = Vector3.zero;
				}
			}
			else
			{
				NewVelocity = Vector3.zero;
			}
			yield return new WaitForSeconds(0.5f);
			opz = false;
		}
	}

	public virtual void PrzeliImpact(Vector3 contactNewVelocity)
	{
		// Sums the absolute x and y differences, ignoring z, then subtracts the resistance. For
		// example, (3,-4) against zero gives 7, and with SilaWytrzymImpaktu 2 the result is 5.
		float num = NewVelocity.x - contactNewVelocity.x;
		num *= Mathf.Sign(num);
		float num2 = NewVelocity.y - contactNewVelocity.y;
		num2 *= Mathf.Sign(num2);
		float num3 = num + num2;
		float num4 = num3 * 1f;
		num4 *= Mathf.Sign(num4);
		float num5 = num4 - SilaWytrzymImpaktu;
		imapktSila = num5;
	}

	public virtual IEnumerator OnCollisionEnter(Collision other)
	{
		// Layers 17 and 8 count only while the object is moving. Layer 19 counts whenever the
		// other object has a Rigidbody.
		if ((other.gameObject.layer == 17 && NewVelocity != Vector3.zero) || (other.gameObject.layer == 8 && NewVelocity != Vector3.zero) || ((other.gameObject.GetComponent<Rigidbody>() != null) && (other.gameObject.layer == 19)))
		{
			PrzeliImpact(Vector3.zero);
			// With silaRozbicia 2, an impact of 5 breaks the object, 3 counts a hit, and 0.5 or
			// less does nothing.
			if (imapktSila <= silaRozbicia * 2f)
			{
				if (!(imapktSila <= silaRozbicia / 4f))
				{
					liczbaKolizji = liczbaKolizji + 1f;
					LiczbaKolLiczbaWytrz();
					tk.color = new Color(tk.color.r - 0.2f, tk.color.g - 0.2f, tk.color.b - 0.2f, 1f);
					// The b flash lasts 0.05 seconds and is shown only for objects whose
					// resistance is at least 5.
					if (!(SilaWytrzymImpaktu < 5f))
					{
						b.SetActive(true);
						yield return new WaitForSeconds(0.05f);
						b.SetActive(false);
					}
				}
			}
			else
			{
				Dostalem();
			}
		}
		else if ((other.gameObject.layer == 16 && NewVelocity != Vector3.zero) && !ifTvKill)
		{
			PrzeliImpact(Vector3.zero);
			// Checks the existing count without adding to it, then passes Dostalem on to the other
			// object when the impact is strong enough.
			LiczbaKolLiczbaWytrz();
			if (imapktSila <= silaRozbicia * 2f)
			{
				if (!(imapktSila <= silaRozbicia / 4f))
				{
					other.gameObject.SendMessage("Dostalem");
				}
			}
			else
			{
				Dostalem();
				if (other.gameObject != null)
				{
					other.gameObject.SendMessage("Dostalem");
				}
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 10)
		{
			// Lowers the limit itself rather than adding a hit, so each layer 10 trigger brings
			// the object closer to breaking.
			liczbaKolWytrzym = liczbaKolWytrzym - 1f;
			LiczbaKolLiczbaWytrz();
			tk.color = new Color(tk.color.r - 0.2f, tk.color.g - 0.2f, tk.color.b - 0.2f, 1f);
			b.SetActive(true);
			b.SetActive(false);
		}
		else if (other.gameObject.layer == 20)
		{
			Dostalem();
		}
	}

	public virtual void Dostalem()
	{
		bool flag = true;
		liczbaKolizji = 0f;
		b.SetActive(false);
		if (!ifTvKill)
		{
			skr.SendMessage("Rozbity", trans.position);
		}
		else if (ifTvKill == flag)
		{
			Instantiate(PartTvKill, trans.position, trans.rotation);
		}
		if (iloscMonet == 1f)
		{
			// Advances the shared index before using it, wrapping from 4 to 0, so it stays within
			// 0 to 4 and monKont needs five entries.
			if (Org.IDMMonKont >= 4f)
			{
				Org.IDMMonKont = 0f;
			}
			else
			{
				Org.IDMMonKont = Org.IDMMonKont + 1f;
			}
			monKont[(int)Org.IDMMonKont].SendMessage("Rozbij", trans.position);
		}
		else if (iloscMonet == 3f)
		{
			monKont3[(int)Org.IDMMonKont3].SendMessage("Rozbij", trans.position);
			Org.monKont3F();
		}
		else if (iloscMonet == 6f)
		{
			Org.SejfPoz = transform.position;
			Org.monKontF();
		}
		if (ifTv == flag)
		{
			Org.TvKount += 1;
			bombCos.SetActive(false);
			bombCos.transform.position = trans.position;
			bombCos.SetActive(true);
			bombCosS.start = true;
			Org.Boom3size = 1.5f;
			Org.Boom3Poz = trans.position;
			Org.Boom3();
		}
		if (ifGaz == flag)
		{
			Org.Boom3size = 2f;
			Org.Boom3Poz = trans.position;
			Org.Boom3();
		}
		if (ifLodowka == flag)
		{
			Instantiate(boomLod, trans.position, trans.rotation);
		}
		// The break sound is played on the separate ASource objects, so deactivating this object
		// here does not stop it.
		gameObject.SetActive(false);
		NewVelocity = Vector3.zero;
		if (audioBreak != null)
		{
			// The integer overload excludes its maximum, so num is 1, 2 or 3.
			int num = UnityEngine.Random.Range(1, 4);
			if (num == 1f)
			{
				ASource1.GetComponent<AudioSource>().clip = audioBreak;
				ASource1.GetComponent<AudioSource>().Play();
			}
			else if (num == 2f)
			{
				ASource2.GetComponent<AudioSource>().clip = audioBreak;
				ASource2.GetComponent<AudioSource>().Play();
			}
			else if (num == 3f)
			{
				ASource3.GetComponent<AudioSource>().clip = audioBreak;
				ASource3.GetComponent<AudioSource>().Play();
			}
		}
		if (ifPralka == flag)
		{
			Instantiate(Czastka1, trans.position, trans.rotation);
			Instantiate(Czastka2, trans.position, trans.rotation);
		}
	}

	public virtual void OnBecameInvisible()
	{
		widzialny = false;
	}

	public virtual void OnBecameVisible()
	{
		widzialny = true;
	}

	public virtual void Main()
	{
	}
}
