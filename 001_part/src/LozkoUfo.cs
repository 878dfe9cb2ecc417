/*
 * Runs a scripted scene around this object. Start hides Ufok and ufoKol and loads five clips from
 * Resources by name. StartAnim registers ufoKontener on Org.instance, plays the "UfoBudzi"
 * animation and shows both objects. The sound methods then swap clips on this object's AudioSource
 * or on the shared Org sources. UfokWciagniety sets zlapany, which the SpamujUfo coroutine polls
 * each frame to replace this object with UfoMobile, while Koniec tears the scene down and destroys
 * ufoKontener.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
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
		Ufok.SetActive(value: false);
		// These loads overwrite any clip set in the inspector, and a name with no matching asset
		// leaves the field null.
		UfoInS = (AudioClip)Resources.Load("UfoIn", typeof(AudioClip));
		UFoLoop = (AudioClip)Resources.Load("UfoLoop", typeof(AudioClip));
		UfoTakeS = (AudioClip)Resources.Load("UfoTake", typeof(AudioClip));
		ufoB = (AudioClip)Resources.Load("UfoBB", typeof(AudioClip));
		ufoMowi = (AudioClip)Resources.Load("ufoMowi", typeof(AudioClip));
		ufoKol.SetActive(value: false);
	}

	public virtual void Update()
	{
	}

	public virtual void StartAnim()
	{
		Org.instance.UfoKontGame = ufoKontener;
		wlaczony = true;
		GetComponent<Animation>().Play("UfoBudzi");
		Ufok.SetActive(value: true);
		ufoKol.SetActive(value: true);
		// Music is paused only when Org.Music is false. Koniec and SpamujUfo resume it under the
		// same test, so pause and resume pair up only while the flag is unchanged.
		if (!Org.Music)
		{
			Org.AsourceM.GetComponent<AudioSource>().Pause();
		}
	}

	public virtual void SOundIn()
	{
		GetComponent<AudioSource>().clip = UfoInS;
		GetComponent<AudioSource>().Play();
		// The Unity bool cast skips the camera move when YouSkr is unset or destroyed. Otherwise
		// KamHolder0 eases to local y 2, and Koniec eases it back to 0.
		if ((bool)Org.instance.YouSkr)
		{
			Hashtable hashtable = new Hashtable();
			hashtable.Add("y", 2);
			hashtable.Add("islocal", true);
			hashtable.Add("easetype", "easeInOutCubic");
			iTween.MoveTo(Org.instance.YouSkr.KamHolder0, hashtable);
		}
	}

	public virtual void SoundLoop()
	{
		GetComponent<AudioSource>().clip = UFoLoop;
		// Loop stays on for this source after the clip ends, and Koniec stops it with Stop.
		GetComponent<AudioSource>().loop = true;
		GetComponent<AudioSource>().Play();
	}

	public virtual void SoundLight()
	{
		Org.AsourceB.GetComponent<AudioSource>().clip = ufoB;
		Org.AsourceB.GetComponent<AudioSource>().pitch = 1f;
		Org.AsourceB.GetComponent<AudioSource>().Play();
		// Lapacz appears together with this sound and is hidden again by UfokWciagniety after 3
		// seconds or by Koniec.
		Lapacz.SetActive(value: true);
	}

	public virtual void Soundtake()
	{
		Org.AsourceB.GetComponent<AudioSource>().clip = UfoTakeS;
		Org.AsourceB.GetComponent<AudioSource>().pitch = 1f;
		Org.AsourceB.GetComponent<AudioSource>().Play();
	}

	public virtual void SoundMowi()
	{
		Org.Asource4.GetComponent<AudioSource>().clip = ufoMowi;
		Org.Asource4.GetComponent<AudioSource>().pitch = 1f;
		Org.Asource4.GetComponent<AudioSource>().Play();
	}

	public virtual IEnumerator UfokWciagniety()
	{
		// Set before the wait, so SpamujUfo can react on its next frame without waiting the 3
		// seconds.
		zlapany = true;
		yield return new WaitForSeconds(3f);
		Lapacz.SetActive(value: false);
	}

	public virtual void Koniec()
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add("y", 0);
		hashtable.Add("islocal", true);
		hashtable.Add("easetype", "easeInOutCubic");
		iTween.MoveTo(Org.instance.YouSkr.KamHolder0, hashtable);
		GetComponent<AudioSource>().Stop();
		if (!Org.Music)
		{
			Org.AsourceM.GetComponent<AudioSource>().Play();
		}
		Lapacz.SetActive(value: false);
		UnityEngine.Object.Destroy(ufoKontener);
		Hashtable hashtable2 = new Hashtable();
		hashtable2.Add("y", 0);
		hashtable2.Add("islocal", true);
		hashtable2.Add("easetype", "easeInOutCubic");
		iTween.MoveTo(Org.instance.YouSkr.KamHolder0, hashtable2);
	}

	public virtual IEnumerator SpamujUfo()
	{
		// zlapany2 makes the swap run only once and ends the loop. Until zlapany is set, the
		// coroutine only yields each frame.
		while (!zlapany2)
		{
			if (zlapany)
			{
				zlapany2 = true;
				UfoMobile.SetActive(value: true);
				// UfoMobile takes Ufo's world pose, so the replacement appears exactly where the
				// animated object was.
				UfoMobile.transform.position = Ufo.position;
				UfoMobile.transform.rotation = Ufo.rotation;
				// Deactivating this object ends coroutines running on it, but the rest of this
				// iteration still runs before the yield.
				base.gameObject.SetActive(value: false);
				if (!Org.Music)
				{
					Org.AsourceM.GetComponent<AudioSource>().Play();
				}
				Glow.SetActive(value: false);
				// Touch input is redirected to UfoMobile from here on.
				Org.instance.EasyTouchSkr.receiverObject = UfoMobile;
			}
			yield return null;
		}
	}
}
