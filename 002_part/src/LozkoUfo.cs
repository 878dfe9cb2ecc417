/*
 * Runs a scripted UFO sequence using this object and the scene's shared audio sources. StartAnim
 * registers ufoKontener with Org.instance, plays the UfoBudzi animation and shows the UFO objects.
 * The Sound methods play each stage's clip, and SOundIn also raises the camera holder.
 * UfokWciagniety marks the capture, which SpamujUfo polls for before handing control to UfoMobile,
 * and Koniec lowers the camera, restores music and destroys the container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class LozkoUfo : MonoBehaviour
{
	public GameObject Ufok;

	public AudioClip UfoInS;

	public AudioClip UFoLoop;

	public AudioClip UfoTakeS;

	public GameObject ufoKol;

	public AudioClip ufoB;

	public AudioClip ufoMowi;

	public GameObject Lapacz;

	public GameObject UfoMobile;

	public Transform Ufo;

	public GameObject Glow;

	public bool zlapany;

	public bool zlapany2;

	public bool wlaczony;

	public GameObject ufoKontener;

	public virtual void Start()
	{
		Ufok.SetActive(false);
		// Clips are loaded by name from Resources, replacing any assigned in the inspector.
		// Resources.Load returns null when a name is not found.
		UfoInS = (AudioClip) Resources.Load("UfoIn", typeof(AudioClip));
		UFoLoop = (AudioClip) Resources.Load("UfoLoop", typeof(AudioClip));
		UfoTakeS = (AudioClip) Resources.Load("UfoTake", typeof(AudioClip));
		ufoB = (AudioClip) Resources.Load("UfoBB", typeof(AudioClip));
		ufoMowi = (AudioClip) Resources.Load("ufoMowi", typeof(AudioClip));
		ufoKol.SetActive(false);
	}

	public virtual void Update()
	{
	}

	public virtual void StartAnim()
	{
		global::Org.instance.UfoKontGame = ufoKontener;
		wlaczony = true;
		GetComponent<Animation>().Play("UfoBudzi");
		Ufok.SetActive(true);
		ufoKol.SetActive(true);
		// Music is only paused here, and restarted later, when Org.Music is false.
		if (!global::Org.Music)
		{
			global::Org.AsourceM.GetComponent<AudioSource>().Pause();
		}
	}

	public virtual void SOundIn()
	{
		GetComponent<AudioSource>().clip = UfoInS;
		GetComponent<AudioSource>().Play();
		if (global::Org.instance.YouSkr != null)
		{
			GameObject kamHolder = global::Org.instance.YouSkr.KamHolder0;
			Hash hash = new Hash();
			hash.Add("y", 2);
			hash.Add("islocal", true);
			hash.Add("easetype", "easeInOutCubic");
			// Moves the camera holder to local y 2 with cubic easing; Koniec moves it back to 0.
			iTween.MoveTo(kamHolder, hash);
		}
	}

	public virtual void SoundLoop()
	{
		GetComponent<AudioSource>().clip = UFoLoop;
		GetComponent<AudioSource>().loop = true;
		GetComponent<AudioSource>().Play();
	}

	public virtual void SoundLight()
	{
		global::Org.AsourceB.GetComponent<AudioSource>().clip = ufoB;
		global::Org.AsourceB.GetComponent<AudioSource>().pitch = 1f;
		global::Org.AsourceB.GetComponent<AudioSource>().Play();
		// UfokWciagniety hides Lapacz again three seconds after the capture, and Koniec hides it
		// too.
		Lapacz.SetActive(true);
	}

	public virtual void Soundtake()
	{
		global::Org.AsourceB.GetComponent<AudioSource>().clip = UfoTakeS;
		global::Org.AsourceB.GetComponent<AudioSource>().pitch = 1f;
		global::Org.AsourceB.GetComponent<AudioSource>().Play();
	}

	public virtual void SoundMowi()
	{
		global::Org.Asource4.GetComponent<AudioSource>().clip = ufoMowi;
		global::Org.Asource4.GetComponent<AudioSource>().pitch = 1f;
		global::Org.Asource4.GetComponent<AudioSource>().Play();
	}

	public virtual IEnumerator UfokWciagniety()
	{
		zlapany = true;
		yield return new WaitForSeconds(3f);
		Lapacz.SetActive(false);
	}

	public virtual void Koniec()
	{
		// Unlike SOundIn, this reads YouSkr without a null check, so the player script must exist
		// when Koniec runs.
		GameObject kamHolder = global::Org.instance.YouSkr.KamHolder0;
		Hash hash = new Hash();
		hash.Add("y", 0);
		hash.Add("islocal", true);
		hash.Add("easetype", "easeInOutCubic");
		iTween.MoveTo(kamHolder, hash);
		GetComponent<AudioSource>().Stop();
		if (!global::Org.Music)
		{
			global::Org.AsourceM.GetComponent<AudioSource>().Play();
		}
		Lapacz.SetActive(false);
		UnityEngine.Object.Destroy(ufoKontener);
		GameObject kamHolder2 = global::Org.instance.YouSkr.KamHolder0;
		Hash hash2 = new Hash();
		hash2.Add("y", 0);
		hash2.Add("islocal", true);
		hash2.Add("easetype", "easeInOutCubic");
		iTween.MoveTo(kamHolder2, hash2);
	}

	public virtual IEnumerator SpamujUfo()
	{
		bool flag = true;
		// Polls once per frame until UfokWciagniety sets zlapany. zlapany2 makes the swap happen
		// once and ends the loop.
		while (!zlapany2)
		{
			if (zlapany == flag)
			{
				zlapany2 = true;
				UfoMobile.SetActive(true);
				UfoMobile.transform.position = Ufo.position;
				UfoMobile.transform.rotation = Ufo.rotation;
				// UfoMobile takes the UFO's current pose before this object is deactivated, which
				// also stops coroutines running on it. Touch input then goes to UfoMobile.
				gameObject.SetActive(false);
				if (!global::Org.Music)
				{
					global::Org.AsourceM.GetComponent<AudioSource>().Play();
				}
				Glow.SetActive(false);
				EasyTouch.SetOtherReceiverObject(UfoMobile);
			}
			yield return null;
		}
	}
}
