/*
 * Gives a bumper its hit feedback. Each collision with a layer-13 object plays a clip on one of
 * the shared Org audio sources, taking them in turn. Pitch climbs with each hit, and a light and a
 * shield pulse flash for 0.2 seconds. Chowak disables the collider and tweens the shield scale
 * down to zero.
 */
using UnityEngine;
using System.Collections;

public class Guma : MonoBehaviour
{
    public AudioSource[] AudioS;
    public AudioClip AduioCli;

    public GameObject Swiatelko;

    public tk2dSprite Tarcza;
    public CapsuleCollider MyKol;


    // Use this for initialization
    public virtual void Start ()
    {
        // AudioS needs at least four slots. They are filled from the static Org sources, so every
        // bumper plays through the same sources.
        AudioS[0] = Org.Asource1;
        AudioS[1] = Org.Asource2;
        AudioS[2] = Org.Asource3;
        AudioS[3] = Org.Asource4;
    }
	
    // Update is called once per frame
    public virtual void Update ()
    {
    }



    public virtual void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.layer == 13)
        {

            StartCoroutine(Udezony());
        }   

    }

    public virtual IEnumerator Udezony()
    {

        // AKasyno.idAudio is shared by all bumpers and cycles 0, 1, 2, 0, so only the first three
        // sources play hits. For example, a value of 2 fails the test and wraps to 0.
        if(AKasyno.idAudio <= 1)
        {
            AKasyno.idAudio += 1;
        }else
        {
            AKasyno.idAudio = 0;
        }

        AudioS[AKasyno.idAudio].GetComponent<AudioSource>().clip = AduioCli;



        // Pitch rises by 0.1 per hit while it is at or below 2.5, so it peaks just above 2.5 and
        // then falls back to 1.4.
        if(AKasyno.idPitch <= 2.5f)
        {
            AKasyno.idPitch += 0.1f;
        }else{
            AKasyno.idPitch = 1.4f;
        }

        AudioS[AKasyno.idAudio].GetComponent<AudioSource>().pitch = AKasyno.idPitch;

        AudioS[AKasyno.idAudio].GetComponent<AudioSource>().Play();

        Swiatelko.SetActive(true); 

        Tarcza.scale = new Vector2(2.1f,2.1f);
        yield return new WaitForSeconds(0.2f);
        Swiatelko.SetActive(false); 
        Tarcza.scale = new Vector2(2,2);
    }

    public virtual void Chowak()
    {
        MyKol.enabled = false;

        // iTween calls value1 by name on every update with a value going from 2 to 0 over 0.6
        // seconds. The method name must match the "onupdate" string.
        iTween.ValueTo(gameObject, iTween.Hash(
            "from",2,
            "to",0,
            "time",0.6f,
            "onupdate","value1"));

    }

    public virtual void value1(float x)
    {
        Tarcza.scale = new Vector2(x,x);

    }






}
