/*
 * Pulses a sprite's alpha. skala climbs at 3 per second to 1, holds 0.2 s, falls back to 0, and
 * holds about 0.2 s, playing the alarm clip if the object is named RedS. Then it repeats. Update
 * starts Move every frame, and b and c allow only one pending hold at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using tk2dRuntime.TileMap;
[System.Serializable]
public class redLight : MonoBehaviour
{
	
	public tk2dSprite spr;
	public float skala;
	public bool wGore;
	public bool wDol;
	
	public AudioClip SAlarm;
	
	public GameObject Asource1;
	public bool b;
	public bool c;
	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		StartCoroutine (Move ());
	}
	
	public virtual IEnumerator Move ()
	{
		if (skala >= 1f && !b) {
			b = true;
			yield return new WaitForSeconds (0.2f);
			b = false;
			wGore = true;
		} else if (skala <= 0 && !c) {
			c = true;
			yield return new WaitForSeconds (0.1f);
			if (name == "RedS") {
				Asource1.GetComponent<AudioSource> ().clip = SAlarm;
				Asource1.GetComponent<AudioSource> ().pitch = 1f;
				Asource1.GetComponent<AudioSource> ().Play ();
			}
			yield return new WaitForSeconds (0.1f);
			c = false;
			wGore = false;
		}
		
		if (wGore == false && skala < 1f) {
			skala = skala + 3 * Time.deltaTime;
		} else if (wGore == true && skala > 0) {
			skala = skala - 3 * Time.deltaTime;
		}
		
		
		// skala can overshoot 0 or 1 by a frame's step, and Lerp clamps it, so alpha stays within
		// 0–1.
		spr.color = new Color (spr.color.r, spr.color.g, spr.color.b, Mathf.Lerp (0f, 1f, skala));
	
	}
}
