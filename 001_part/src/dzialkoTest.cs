/*
 * Turns a barrel toward a drag direction and fires shots at a limited rate while ammo lasts. New
 * projectiles go into a ten-slot pool until it is full, and pooled ones are then reused in turn.
 * With no ammo left, firing is handed to ufoSkr when its Przekzuj flag is set. Start must run
 * first, since it creates the pools and sets the ammo.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class dzialkoTest : MonoBehaviour
{
	public Transform Lufa;
	public Transform LudaCel;
	public float kat;
	public bool Fire;
	public GameObject Pocisk;
	public float sped;
	public AudioClip SoundLas;
	public Transform Kont;
	public bool Pelny;
	public GameObject[] PoolStrzaly;
	public PociskUfo[] PoolSkr;
	public int Id;
	public int Idd;
	public int Naboje;
	public ufoMobileKont ufoSkr;
	public GameObject FireG;
	
	public dzialkoTest ()
	{
		sped = 0.3f;
		Naboje = 200;
	}
	
	public virtual void Start ()
	{
		PoolStrzaly = new GameObject [10];
		PoolSkr = new PociskUfo [10];
		FireG.SetActive (false);
		// This replaces the constructor's ammo value: 600 with ExtraUfo, otherwise 200.
		if (!Org.instance.ExtraUfo) {
			Naboje = 200;
		} else {
			Naboje = 600;
		}
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void On_Swipe (Gesture gesture)
	{
	}
	
	public virtual void On_TouchStart (Gesture gesture)
	{
	}
	
	public virtual void Obracaj (Vector2 vec1, Vector2 vec2)
	{
		ObliczKat (vec1, vec2);
		Lufa.transform.localEulerAngles = Vector3.Lerp (Lufa.transform.localEulerAngles, new Vector3 (Lufa.transform.localEulerAngles.x, Lufa.transform.localEulerAngles.y, kat), 20f * Time.deltaTime);
		StartCoroutine (Strzelaj ());
	}
	
	public virtual IEnumerator Strzelaj ()
	{
		// While a shot is pending, further calls do nothing, so repeated Obracaj calls give at
		// most one shot per sped (0.3 s).
		if (!Fire) {
			Fire = true;
			yield return new WaitForSeconds (sped);
			StartCoroutine (Strzal ());
			Fire = false;
		}
	}
	
	public virtual IEnumerator Strzal ()
	{
		FireG.SetActive (true);
		if (Naboje > 0) {
			Naboje--;
			Org.SoundPokol (SoundLas);
			if (!Pelny) {
				GameObject pocisk = (GameObject)UnityEngine.Object.Instantiate (Pocisk, LudaCel.position, Lufa.rotation);
				pocisk.transform.parent = Kont;
				if (Id < 10) {
					PoolStrzaly [Id] = pocisk;
					PoolSkr [Id] = (PociskUfo)pocisk.GetComponent (typeof(PociskUfo));
					Id++;
				} else {
					Pelny = true;
				}
			}
			if (Pelny) {
				// Idd is raised before use, so reuse runs through slots 1 to 9, then 0, 1 and
				// onward.
				if (Idd < 9) {
					Idd++;
				} else {
					Idd = 0;
				}
				PoolStrzaly [Idd].SetActive (true);
				PoolStrzaly [Idd].transform.position = LudaCel.position;
				PoolStrzaly [Idd].transform.rotation = Lufa.rotation;
				StartCoroutine (PoolSkr [Idd].Odliczaj ());
			}
		} else if (ufoSkr.Przekzuj) {
			StartCoroutine (ufoSkr.SpamujYou ());
		}
		yield return null;
		// The flash stays visible for a single frame.
		FireG.SetActive (false);
	}
	
	public virtual void ObliczKat (Vector2 pos1, Vector2 pos2)
	{
		Vector2 vector = pos2 - pos1;
		Vector2 from = new Vector2 (1f, 0f);
		float num = Vector2.Angle (vector, from);
		// The cross z equals minus vector.y, so kat changes only for downward vectors; for example
		// (0,-1) gives angle 90 and kat 270.
		if (Vector3.Cross (vector, from).z > 0f) {
			kat = 360f - num;
		}
	}
}
