/*
 * Reacts when a layer 13 object collides. It plays AduioCli on one of the shared audio sources
 * copied from Org, raising the pitch on each hit. It also lights Swiatelko and grows Tarcza's
 * scale from 2 to 2.1 for 0.2 s. Chowak disables the collider and has iTween shrink the scale from
 * 2 to 0 over 0.6 s through value1.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Guma : MonoBehaviour
{
	public AudioSource[] AudioS;

	public AudioClip AduioCli;

	public GameObject Swiatelko;

	public tk2dSprite Tarcza;

	public CapsuleCollider MyKol;

	public Guma()
	{
	}

	public virtual void Start()
	{
		// AudioS must already have at least four slots, or these assignments throw.
		AudioS[0] = Org.Asource1;
		AudioS[1] = Org.Asource2;
		AudioS[2] = Org.Asource3;
		AudioS[3] = Org.Asource4;
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.layer == 13) StartCoroutine(Udezony());
	}

	public virtual System.Collections.IEnumerator Udezony()
	{
		// The shared index cycles 0, 1, 2: values up to 1 step up and anything higher wraps to 0.
		if (AKasyno.idAudio <= 1) AKasyno.idAudio++; else AKasyno.idAudio = 0;
		AudioS[AKasyno.idAudio].GetComponent<AudioSource>().clip = AduioCli;
		// Pitch rises by 0.1 per hit. After it passes 2.5 the next hit resets it to 1.4; for
		// example, 2.5 becomes 2.6, then the next hit gives 1.4.
		if (!(AKasyno.idPitch > 2.5f)) AKasyno.idPitch += 0.1f; else AKasyno.idPitch = 1.4f;
		AudioS[AKasyno.idAudio].GetComponent<AudioSource>().pitch = AKasyno.idPitch;
		AudioS[AKasyno.idAudio].GetComponent<AudioSource>().Play();
		Swiatelko.SetActive(true);
		float num = 2.1f;
		Vector3 vector = Tarcza.scale;
		float num2 = num;
		vector.x = num2;
		Vector3 vector3 = Tarcza.scale = vector;
		float num3 = 2.1f;
		Vector3 vector5 = Tarcza.scale;
		float num4 = num3;
		vector5.y = num4;
		Vector3 vector7 = Tarcza.scale = vector5;
		yield return new WaitForSeconds(0.2f);
		Swiatelko.SetActive(false);
		int num5 = 2;
		Vector3 vector9 = Tarcza.scale;
		float num6 = num5;
		vector9.x = num6;
		Vector3 vector11 = Tarcza.scale = vector9;
		int num7 = 2;
		Vector3 vector13 = Tarcza.scale;
		float num8 = num7;
		vector13.y = num8;
		Vector3 vector15 = Tarcza.scale = vector13;
	}

	public virtual void Chowak()
	{
		// The collider is turned off first so no collision can restart Udezony while the scale
		// shrinks.
		MyKol.enabled = false;
		GameObject target = gameObject;
		// iTween calls value1 on this object each frame with a value interpolated from 2 to 0.
		iTween.ValueTo(target, new Hashtable
		{
			{ "from", 2 },
			{ "to", 0 },
			{ "time", 0.6f },
			{ "onupdate", "value1" }
		});
	}

	public virtual void value1(float x)
	{
		// Applies the tween value to x and y only; z is left as it was.
		float num = x;
		Vector3 vector = Tarcza.scale;
		float num2 = num;
		vector.x = num2;
		Vector3 vector3 = Tarcza.scale = vector;
		float num3 = x;
		Vector3 vector7 = Tarcza.scale;
		float num4 = num3;
		vector7.y = num4;
		Vector3 vector9 = Tarcza.scale = vector7;
	}

	public virtual void Main()
	{
	}
}
