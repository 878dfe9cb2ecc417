/*
 * Drives a helicopter that follows the player down. While the player is below it, the helicopter
 * descends at a speed set by floor number and plays a rotor sound that gets louder with closeness.
 * Once the player rises above it, it fires a rocket from the left or right barrel after a
 * one-second warning. It then pauses for fory seconds before descending again. Move is restarted
 * every frame from Update. The flags strzelam, dajFory, blokuj and wylsowane are shared by those
 * overlapping coroutines, and they keep shooting, pausing and side choice from stacking.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class helikopter : MonoBehaviour {
    public Vector3 pozPocz;
    public Transform trans;
    public float speed = 1f;
    public Org OrgS;
    public GameObject raketaL;
    public GameObject rakietaR;
    public Transform LufaR;
    public Transform LufaL;
    public bool strzelam;
    public AudioClip heliAudio;
    public AudioClip RakietAudio;
    public GameObject Source4; 
    public GameObject Source3; 
    public int kierR;
    public float wyhyl = 1.12f;
    public GameObject pocisk;
    public bool wylsowane;
    public float fory = 5;
    public bool dajFory;
    public GameObject ostrzegL;
    public GameObject ostrzegR;
    public float odleglosc;
    public bool blokuj;

    float idS;
    // Use this for initialization
    public virtual void Awake () {
        trans = transform;
        // Records the starting position in Org so other code can read where the helicopter began.
        OrgS.heliPozPocz = trans.position;

    }
	

    // Update is called once per frame
    public virtual void Update () {

        // A new Move coroutine starts every frame. Most finish at once; only the one that enters
        // the wait block stays alive, and blokuj keeps the others from waiting too.
        StartCoroutine(Move());

    }

    public virtual void Trudnosc()
    {
        // Maps the floor number to pause length and speed. At exactly 20, 50, 150, 250 or 500 no
        // branch matches, so the previous values stay. Example: floor 100 gives fory 8 and speed
        // 4.
        if(OrgS.numerPietra < 20)
        {
            fory = 5;
            speed = 2;
        }
        else if(OrgS.numerPietra > 20 && OrgS.numerPietra < 50)
        {
            fory = 5;
            speed = 2;
        }
        else if(OrgS.numerPietra > 50 && OrgS.numerPietra < 150)
        {
            fory = 8;
            speed = 4;
        }
        else if(OrgS.numerPietra > 150 && OrgS.numerPietra < 250)
        {
            fory = 3;
            speed = 5;
        }
        else if(OrgS.numerPietra > 250 && OrgS.numerPietra < 500)
        {
            fory = 1;
            speed = 8;
        }
        else if(OrgS.numerPietra > 500)
        {
            fory = 0.1f;
            speed = 20;
        }
    }

    public virtual IEnumerator Move()
    {
        Trudnosc();

        // Descent happens only while the player is lower, the intro flag is set and no post-shot
        // pause is active.
        if (Org.PozYou.y < trans.position.y  &&  Org.intro == true && dajFory == false)
        {
            trans.PosY(trans.position.y - speed * Time.deltaTime);


            // sqrMagnitude gives the squared distance, so the threshold of 20 is about 4.5 units.
            odleglosc = (Org.PozYou - trans.position).sqrMagnitude;

            if(odleglosc < 20)
            {
               

                if(GetComponent<AudioSource>().isPlaying == false)
                {



                    GetComponent<AudioSource>().Play();
                }

                // Volume grows as the squared distance shrinks. Example: a distance of 10 gives
                // 0.01 + 0.6 = 0.61.
                GetComponent<AudioSource>().volume = 0.01f + (6 / (odleglosc));
             
            }



        }else if(Org.PozYou.y > trans.position.y && strzelam == false && Org.intro == true && Org.wKasynie == false)
        {
            // Strzelaj sets strzelam before its first yield, so this branch cannot fire again on
            // the next frame. Losuj starts after Strzelaj has already read kierR, so a newly drawn
            // side applies from the next shot.
            StartCoroutine(Strzelaj());
            StartCoroutine(Losuj());
            dajFory =true;
        }

        // This block cannot run in the same frame as the shot, because strzelam is still true
        // then. It runs in a later frame, after the cooldown ends, and holds dajFory for fory
        // seconds so the helicopter stays still.
        if(dajFory == true && strzelam == false && blokuj == false)
        {
            blokuj = true;
            yield return new WaitForSeconds(fory);
            blokuj = false;
            dajFory = false;

        }

    }

    public virtual IEnumerator Strzelaj()
    {
        strzelam = true;

        // idS alternates 1, 2, 1, 2 starting from 0, so consecutive rockets play on Source4 and
        // Source3 in turn.
        if(idS <= 1)
        {
            idS +=1;

        }else
        {
            idS =1;
        }

        // The barrel's height is offset by a random amount within ±wyhyl from the helicopter's
        // height.
        float doWyhyl = Random.Range(-wyhyl,wyhyl);
        if(kierR == 1)
        {
            LufaR.PosY(trans.position.y + doWyhyl);
            ostrzegR.SetActive(true);
            ostrzegR.SendMessage("anim",LufaR);
            yield return new WaitForSeconds(1);
            GetComponent<AudioSource>().Stop();

            // strzelam is checked again after the one-second warning before the rocket is spawned.
            if(strzelam == true)
            {

                if(idS == 1)
                {
                    Source4.GetComponent<AudioSource>().clip = RakietAudio;
                    Source4.GetComponent<AudioSource>().Play();
                }
                if(idS == 2)
                {
                    Source3.GetComponent<AudioSource>().clip = RakietAudio;
                    Source3.GetComponent<AudioSource>().Play();
                }

                pocisk =  Instantiate(rakietaR,LufaR.transform.position,LufaR.transform.rotation);
            }
        }
        else if(kierR == 2)
        {
            LufaL.PosY(trans.position.y + doWyhyl);
            ostrzegL.SetActive(true);
            ostrzegL.SendMessage("anim",LufaL);
            yield return new WaitForSeconds(1);
            if(strzelam == true)
            {
                GetComponent<AudioSource>().Stop();
                if(idS == 1)
                {
                    Source4.GetComponent<AudioSource>().clip = RakietAudio;
                    Source4.GetComponent<AudioSource>().Play();
                }
                if(idS == 2)
                {
                    Source3.GetComponent<AudioSource>().clip = RakietAudio;
                    Source3.GetComponent<AudioSource>().Play();
                }

                pocisk =  Instantiate(raketaL,LufaL.transform.position,LufaL.transform.rotation);

            }
        }

        // A random 0.1 to 3.9 second cooldown follows each shot before another can start. If kierR
        // is neither 1 nor 2, no rocket is fired but the cooldown still runs.
        float losST = Random.Range(0.1f,3.9f);

        yield return new WaitForSeconds(losST);

        strzelam = false;



    }

    public virtual IEnumerator Losuj()
    {

        if(wylsowane == false)
        {
            wylsowane = true;
            // The integer range gives only 1 (right) or 2 (left). wylsowane holds this choice for
            // 8 seconds so overlapping calls do not redraw it.
            kierR = Random.Range(1,3);
            yield return new WaitForSeconds(8);
            wylsowane = false;

        }

    }

}
