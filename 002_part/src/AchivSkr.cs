/*
 * Plays an achievement popup that follows the player on screen. While obliczaj is set, LateUpdate
 * places this object over a point 0.3 above Org.PozYou. AnimStart resets two bars, a ring and an
 * icon, tweens them in and plays the first sound. Two value tweens then act as timers: the shorter
 * one plays the second sound and the longer one plays the third and calls EndStart. EndStart sends
 * the bars back, hides the popup, stops tracking and sets Org.SlowMoOut2.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class AchivSkr : MonoBehaviour
{
	public Vector3 TargetS;
	public Camera worldCamera;
	public Camera guiCamera;
	public Transform trans;
	public GameObject Obrecz;
	public GameObject Pasek1;
	public GameObject Pasek2;
	public UILabel TEskt;
	public GameObject Ikonka;
	public bool test;
	public GameObject ASource;
	public AudioClip sound1;
	public AudioClip sound2;
	public AudioClip sound3;
	public bool obliczaj;

	public virtual void Awake()
	{
		trans = gameObject.transform;
	}

	public virtual void LateUpdate()
	{
		bool t = true;
		if(obliczaj == t)
		{
			TargetS = new Vector3(Org.PozYou.x, Org.PozYou.y + 0.3f, 0);
			// Both cameras share viewport space, so going from world to viewport and back to world
			// through guiCamera maps the player's point onto the GUI layer. Only x and y are
			// copied, so this object keeps its own z.
			Vector3 _s = worldCamera.WorldToViewportPoint(TargetS);
			_s = guiCamera.ViewportToWorldPoint(_s);
			float _t = _s.y;
			Vector3 _0 = trans.position;
			_0.y = _t;
			trans.position = _0;
			float _t1 = _s.x;
			Vector3 _2 = trans.position;
			_2.x = _t1;
			trans.position = _2;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void AnimStart()
	{
		obliczaj = true;
		// Stopping any running tweens first means a repeated AnimStart begins from the reset poses
		// instead of blending with tweens still in progress.
		iTween.Stop(Obrecz);
		iTween.Stop(Ikonka);
		iTween.Stop(gameObject);
		ASource.GetComponent<AudioSource>().clip = sound1;
		ASource.GetComponent<AudioSource>().pitch = 1.0f;
		ASource.GetComponent<AudioSource>().Play();
		Obrecz.SetActive(true);
		Pasek1.SetActive(true);
		Pasek2.SetActive(true);
		Ikonka.SetActive(false);
		// These are the same positions that EndStart returns the bars to, so each run starts and
		// ends with the bars in the same place.
		float _t = -952.9932f;
		Vector3 _0 = Pasek1.transform.localPosition;
		_0.x = _t;
		Pasek1.transform.localPosition = _0;
		float _t1 = -275.4585f;
		Vector3 _2 = Pasek1.transform.localPosition;
		_2.y = _t1;
		Pasek1.transform.localPosition = _2;
		float _t2 = 891.9177f;
		Vector3 _4 = Pasek2.transform.localPosition;
		_4.x = _t2;
		Pasek2.transform.localPosition = _4;
		float _t3 = 257.8047f;
		Vector3 _6 = Pasek2.transform.localPosition;
		_6.y = _t3;
		Pasek2.transform.localPosition = _6;
		// Both the ring and the icon start at 0.1 scale and grow to 1, the icon more slowly with
		// an elastic ease.
		Obrecz.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		Ikonka.transform.localScale = new Vector3(0.1f, 0.1f, 1);
		iTween.MoveTo(Pasek1, new Hash() { { "x", 0}, { "y", 0}, { "time", 0.3f}, { "islocal", true}, { "easetype", "easeOutQuad"}, { "ignoretimescale", true} });
		iTween.MoveTo(Pasek2, new Hash() { { "x", 0}, { "y", 0}, { "time", 0.3f}, { "islocal", true}, { "easetype", "easeOutQuad"}, { "ignoretimescale", true} });
		iTween.ScaleTo(Obrecz, new Hash() { { "x", 1}, { "y", 1}, { "time", 0.4f}, { "islocal", true}, { "easetype", "spring"}, { "ignoretimescale", true}, { "oncomplete", "dalej"} });
		iTween.ScaleTo(Ikonka, new Hash() { { "x", 1}, { "y", 1}, { "time", 0.8f}, { "islocal", true}, { "easetype", "easeOutElastic"}, { "ignoretimescale", true} });
		// value1 is empty, so these two tweens do nothing but count time. Dalej1 fires after 1.3 s
		// and Dalej2 after 0.4 s, so the second sound always plays before the third.
		iTween.ValueTo(gameObject, new Hash() { { "from", 0}, { "to", 8}, { "time", 1.3f}, { "onupdate", "value1"}, { "oncomplete", "Dalej1"}, { "ignoretimescale", true} });
		iTween.ValueTo(gameObject, new Hash() { { "from", 0}, { "to", 8}, { "time", 0.4f}, { "onupdate", "value1"}, { "oncomplete", "Dalej2"}, { "ignoretimescale", true} });
	}

	public virtual void value1(float x)
	{

	}

	public virtual void Dalej2()
	{
		ASource.GetComponent<AudioSource>().clip = sound2;
		ASource.GetComponent<AudioSource>().pitch = 1.0f;
		ASource.GetComponent<AudioSource>().Play();
	}

	public virtual void Dalej1()
	{
		EndStart();
		ASource.GetComponent<AudioSource>().clip = sound3;
		ASource.GetComponent<AudioSource>().pitch = 1.0f;
		ASource.GetComponent<AudioSource>().Play();
	}

	public virtual void EndStart()
	{
		iTween.MoveTo(Pasek1, new Hash() { { "x", -952.9932f}, { "y", -275.4585f}, { "time", 0.3f}, { "islocal", true}, { "easetype", "easeOutQuad"}, { "ignoretimescale", true}});
		iTween.MoveTo(Pasek2, new Hash() { { "x", 891.9177f}, { "y", 257.8047f}, { "time", 0.3f}, { "islocal", true}, { "easetype", "easeOutQuad"}, { "ignoretimescale", true}});
		Obrecz.SetActive(false);
		Ikonka.SetActive(false);
		obliczaj = false;
		Org.SlowMoOut2 = true;
		gameObject.SetActive(false);
	}
}
