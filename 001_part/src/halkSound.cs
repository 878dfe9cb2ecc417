/*
 * Plays a random voice line when a layer-8 or layer-17 object enters the trigger. The clip and the
 * audio sources come from the You reference Skr. The blok flag lets only one line start per
 * second, and Pocz clears it after that second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class halkSound : MonoBehaviour {

    public You Skr;
    public int idSound;
    public bool blok;



    // Use this for initialization
    public virtual void Start () {

    }
	
    // Update is called once per frame
    public virtual void Update () {
		
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.layer == 8 || other.gameObject.layer == 17)
        {
            // The integer Random.Range excludes its maximum, so idSound is 0 to 4. Only 1, 2 and 3
            // play a clip, which gives a 3-in-5 chance per entry.
            idSound = Random.Range(0,5);

            if(idSound == 1 && blok == false)
            {
                // blok is set before playing, so any entries during the next second are ignored
                // until Pocz resets it.
                blok = true;
                // Pitch and volume are set to 1 before every play instead of relying on the
                // source's current settings. Clip 1 uses ASource3, and clips 2 and 3 use
                // AsSourceB.
                Skr.ASource3.GetComponent<AudioSource>().clip = Skr.halkAud1;
                Skr.ASource3.GetComponent<AudioSource>().pitch = 1.0f ;
                Skr.ASource3.GetComponent<AudioSource>().volume = 1.0f ;
                Skr.ASource3.GetComponent<AudioSource>().Play();
                StartCoroutine(Pocz());
            }else if(idSound == 2 && blok == false){

                blok = true;
                Skr.AsSourceB.GetComponent<AudioSource>().clip = Skr.halkAud2;
                Skr.AsSourceB.GetComponent<AudioSource>().pitch = 1.0f ;
                Skr.AsSourceB.GetComponent<AudioSource>().volume = 1.0f ;
                Skr.AsSourceB.GetComponent<AudioSource>().Play();
                StartCoroutine(Pocz());
            }else if(idSound == 3 && blok == false){

                blok = true;
                Skr.AsSourceB.GetComponent<AudioSource>().clip = Skr.halkAud3;
                Skr.AsSourceB.GetComponent<AudioSource>().pitch = 1.0f ;
                Skr.AsSourceB.GetComponent<AudioSource>().volume = 1.0f ;
                Skr.AsSourceB.GetComponent<AudioSource>().Play();
                StartCoroutine(Pocz());
            }

        }
    }

    public virtual IEnumerator Pocz()
    {

        yield return new WaitForSeconds(1);
        blok = false;

    }
}
