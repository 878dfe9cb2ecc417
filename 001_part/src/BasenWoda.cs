/*
 * A water-volume trigger that switches the player into swimming when a layer 13 object enters, and
 * softens layer 19 bodies by turning off their gravity and quartering their velocity. On entry,
 * `Poczekaj` sets a 0.3 s lock, the player references are cached, mission 16 is counted, and the
 * coroutine `Wwodzie` is started. `Wwodzie` swaps the player's visuals, disables its `You` script
 * and drives its rigidbody every frame until `JestemWWodzie` is cleared elsewhere. `KoniecB` only
 * stops the looping sound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class BasenWoda : MonoBehaviour
{
	public virtual void Start()
	{
		// The volume is 1 when `Org.Sound` is false and 0 when it is true.
		if (!Org.Sound)
		{
			base.GetComponent<AudioSource>().volume = 1f;
		}
		else
		{
			base.GetComponent<AudioSource>().volume = 0f;
		}
		this.wWodzieA = (AudioClip)Resources.Load("PodWoda", typeof(AudioClip));
	}

	public virtual IEnumerator Poczekaj()
	{
		yield return new WaitForSeconds(0.3f);
		this.poczekaj = false;
		yield break;
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator OnTriggerEnter(Collider other)
	{
		// Guards against calling `Mision16` more than once per entry, even if 16 appears several
		// times in `WylosowaneMis`.
		bool Misja16 = false;
		// `poczekaj` is set before the 0.3 s coroutine starts, so repeated contacts in that window
		// are ignored.
		if (other.gameObject.layer == 13 && !this.poczekaj)
		{
			this.poczekaj = true;
			base.StartCoroutine(this.Poczekaj());
			// The references are cached from the first layer 13 object and reused for every later
			// entry.
			if (this.Player == null)
			{
				this.Player = other.gameObject;
				this.YouS = (You)this.Player.GetComponent(typeof(You));
				this.PlayerTrans = this.Player.transform;
			}
			if (!this.YouS.JestemWWodzie)
			{
				Org.instance.Wwodzie = true;
				Org.wKasynie = true;
				this.Treser.RybkiSZilosc = 0;
				int j = 0;
				while (j <= Achiv.instance.WylosowaneMis.Length - 1)
				{
					if (Achiv.instance.WylosowaneMis[j] == 16 && !Achiv.instance.MisjeDoOsiag[16] && !Misja16)
					{
						this.Mision16();
						Misja16 = true;
					}
					j++;
				}
				// When the rocket state is active, the matching rocket exit runs, then one frame
				// passes before swimming starts.
				if (this.YouS.WrakiecieJest)
				{
					if (this.YouS.RakCzopObj)
					{
						this.YouS.CzopRakietaOut();
					}
					else
					{
						this.YouS.RakietaOut();
					}
					yield return null;
				}
				base.StartCoroutine(this.Wwodzie());
				this.YouS.DopOff();
				if (this.YouS.kostekLodu)
				{
					this.YouS.StajeSieLodemOf();
				}
				yield break;
			}
		}
		else if (other.gameObject.layer == 19 && other.gameObject.GetComponent<Rigidbody>() != null)
		{
			other.gameObject.GetComponent<Rigidbody>().useGravity = false;
			other.gameObject.GetComponent<Rigidbody>().velocity = other.gameObject.GetComponent<Rigidbody>().velocity / 4f;
		}
		yield break;
	}

	public virtual void Mision16()
	{
		// The counter counts entries. With 7 stored, this call makes it 8, which sets and saves
		// the achievement flag, and the check at entry then stops further calls.
		Org.instance.Mision16++;
		if (Org.instance.Mision16 >= 8)
		{
			Achiv.instance.MisjeDoOsiag[16] = true;
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}

	/// <summary>
	/// Starts swimming without the trigger checks, so `YouS` and `Player` must already be cached.
	/// </summary>
	public virtual void Przekaz()
	{
		base.StartCoroutine(this.Wwodzie());
	}

	public virtual IEnumerator Wwodzie()
	{
		Vector3 deltaPos = default(Vector3);
		// Registers this pool in `Org.instance` so other code can reach it, for example to call
		// `KoniecB`.
		Org.instance.BasenWodaSkr = (BasenWoda)base.gameObject.GetComponent(typeof(BasenWoda));
		base.GetComponent<AudioSource>().clip = this.wWodzieA;
		base.GetComponent<AudioSource>().loop = true;
		base.GetComponent<AudioSource>().Play();
		this.YouS.AudioPlywak = new AudioClip[3];
		this.YouS.AudioPlywak[0] = (AudioClip)Resources.Load("Plywak1", typeof(AudioClip));
		this.YouS.AudioPlywak[1] = (AudioClip)Resources.Load("Plywak2", typeof(AudioClip));
		this.YouS.AudioPlywak[2] = (AudioClip)Resources.Load("Plywak3", typeof(AudioClip));
		// The trigger's own y is used as the surface height for the whole swim.
		this.PozWody = base.gameObject.transform.position.y;
		this.YouS.JestemWWodzie = true;
		this.YouS.KontLudekObg.SetActive(false);
		this.YouS.Nurek.SetActive(true);
		this.YouS.enabled = false;
		this.YouS.zgniatacz.SetActive(false);
		this.Player.GetComponent<Rigidbody>().useGravity = false;
		Rigidbody rb = this.Player.GetComponent<Rigidbody>();
		rb.isKinematic = false;
		// The loop ends only when `JestemWWodzie` is cleared or the player is destroyed.
		while (this.YouS.JestemWWodzie && !(this.Player == null))
		{
			Org.PozYou = this.PlayerTrans.position;
			if (this.PozWody > this.PlayerTrans.position.y)
			{
				if (rb.useGravity)
				{
					rb.useGravity = false;
				}
				if (!this.YouS.Nura)
				{
					// Under water the velocity is multiplied by 0.9 each frame, so after 10 frames
					// about 0.35 of it is left. A constant upward acceleration of 1 is added each
					// frame.
					rb.velocity *= 0.9f;
					rb.AddForce(new Vector3(0f, 1f, 0f), ForceMode.Acceleration);
				}
				else
				{
					// `Nura` is consumed here, so each dive request gives one push of 160 toward
					// `CelNur`.
					this.YouS.Nura = false;
					this.YouS.NurekKont.transform.EulaZ(this.YouS.newWektor + 90f);
					deltaPos = this.YouS.CelNur.position - this.YouS.NurekKont.transform.position;
					deltaPos = deltaPos.normalized;
					rb.AddForce(deltaPos * 160f, ForceMode.Acceleration);
				}
			}
			else if (!this.Player.GetComponent<Rigidbody>().useGravity)
			{
				// Above the surface, gravity returns so the player falls back.
				this.Player.GetComponent<Rigidbody>().useGravity = true;
			}
			yield return null;
		}
		yield break;
	}

	public virtual void KoniecB()
	{
		base.GetComponent<AudioSource>().Stop();
	}

	public bool poczekaj;

	public You YouS;

	public GameObject Player;

	public bool wWodzie;

	public float PozWody;

	public Transform PlayerTrans;

	public AudioClip wWodzieA;

	public TresRybek Treser;
}
