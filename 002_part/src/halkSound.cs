/*
 * Plays one of three clips from the You component when an object on layer 8 or 17 enters the
 * trigger, then blocks further sounds for one second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class halkSound : MonoBehaviour {
    public You Skr;
    public int idSound;
    public bool blok;


    public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	}

    public virtual void OnTriggerEnter (Collider other) {
        if (other.gameObject.layer == 8 || other.gameObject.layer == 17){

            // An integer Range of 0..4. Values 1, 2 and 3 each pick a clip, so three rolls in five
            // make a sound and 0 or 4 stay silent.
            idSound = Random.Range(0, 5);
            if (idSound == 1 && blok == false){
                blok = true;
                // Clip one uses ASource3. Clips two and three share AsSourceB, so a new Play on
                // that source replaces whatever it was playing.
                Skr.ASource3.GetComponent<AudioSource>().clip = Skr.halkAud1;
                Skr.ASource3.GetComponent<AudioSource>().pitch = 1;
                Skr.ASource3.GetComponent<AudioSource>().volume = 1;
                Skr.ASource3.GetComponent<AudioSource>().Play();
                StartCoroutine(Pocz());
            }else if (idSound == 2 && blok == false){
                blok = true;
                Skr.AsSourceB.GetComponent<AudioSource>().clip = Skr.halkAud2;
                Skr.AsSourceB.GetComponent<AudioSource>().pitch = 1;
                Skr.AsSourceB.GetComponent<AudioSource>().volume = 1;
                Skr.AsSourceB.GetComponent<AudioSource>().Play();
                StartCoroutine(Pocz());
            }else if (idSound == 3 && blok == false){
                blok = true;
                Skr.AsSourceB.GetComponent<AudioSource>().clip = Skr.halkAud3;
                Skr.AsSourceB.GetComponent<AudioSource>().pitch = 1;
                Skr.AsSourceB.GetComponent<AudioSource>().volume = 1;
                Skr.AsSourceB.GetComponent<AudioSource>().Play();
                StartCoroutine(Pocz());
            }

        }
    }

    /// <summary>
    /// blok is set before this starts, so any trigger within the next second plays nothing.
    /// </summary>
    public virtual IEnumerator Pocz()
    {
        yield return new WaitForSeconds(1);
        blok = false;
    }
}
