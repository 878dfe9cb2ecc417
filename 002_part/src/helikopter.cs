/*
 * Moves a helicopter down toward the player while it is above them, then fires rockets from one
 * side once the player is above it. Update starts Move every frame. Move sets difficulty through
 * Trudnosc, descends at speed units per second while Org.intro holds, and raises its own audio
 * volume as the player nears. When the player rises above it, Strzelaj fires and Losuj picks a
 * side. dajFory then holds the helicopter still for fory seconds. The strzelam, blokuj and
 * wylsowane flags keep the per-frame coroutines from overlapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class helikopter : MonoBehaviour {
    public Vector3 pozPocz;
    public Transform trans;
    public float speed = 1.0f;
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
    private float idS;


public virtual void Awake()
{
        trans = transform;
        // The start position is published to OrgS.heliPozPocz.
        OrgS.heliPozPocz = trans.position;
}

public virtual void Update(){
        // A new Move coroutine starts each frame; only the one that sets blokuj goes on to wait.
        StartCoroutine(Move());
  }

public virtual void Trudnosc()
{
    // Floor number sets the pause and descent speed; for example, floor 100 gives fory 8 and speed
    // 4.
    if (OrgS.numerPietra < 20)
    {
        fory = 5;
        speed = 2;
    }
    else if(OrgS.numerPietra > 20 && OrgS.numerPietra < 50)
    {
        fory = 5;
        speed = 2;
    }
    else if (OrgS.numerPietra > 50 && OrgS.numerPietra < 150)
    {
        fory = 8;
        speed = 4;
    }
    else if (OrgS.numerPietra > 150 && OrgS.numerPietra < 250)
    {
        fory = 3;
        speed = 5;
    }
    else if (OrgS.numerPietra > 250 && OrgS.numerPietra < 500)
    {
        fory = 1;
        speed = 8;
    }
    else if(OrgS.numerPietra > 500)
    {
        fory = .1f;
        speed = 20;
    }
}
public virtual IEnumerator Move()
{
        var tak = true;
        Trudnosc();

        if (Org.PozYou.y < trans.position.y && Org.intro == tak && !dajFory)
        {
            Vector3 c = trans.position;
            c.y = trans.position.y - speed * Time.deltaTime;
            trans.position = c;

            // Squared distance, so the threshold 20 means about 4.47 units. At a squared distance
            // of 12 the volume is 0.01 + 6/12 = 0.51.
            odleglosc = (Org.PozYou - trans.position).sqrMagnitude;

            if (odleglosc < 20)
            {
                if (!GetComponent<AudioSource>().isPlaying) GetComponent<AudioSource>().Play();

                GetComponent<AudioSource>().volume = .01f + 6/odleglosc;
            }

        }
         else if (Org.PozYou.y > trans.position.y && !strzelam && Org.intro == tak && !Org.wKasynie)
        {
            // Strzelaj runs up to its first wait before Losuj starts, so this shot uses the side
            // chosen by an earlier roll.
            StartCoroutine(Strzelaj());
            StartCoroutine(Losuj());
            dajFory = true;
        }
        if (dajFory == tak && !strzelam && !blokuj)
        {
            // blokuj keeps the many per-frame Move calls from each starting this wait; descent
            // resumes only after fory seconds.
            blokuj = true;
            yield return new WaitForSeconds(fory);
            blokuj = false;
            dajFory = false;

        }
}

public virtual IEnumerator Strzelaj()
{
    var sp = true;
        strzelam = true;
        // Alternates 1, 2, 1, 2 so consecutive rockets sound on Source4 and Source3 in turn.
        if (idS <= 1)
            idS += 1;
        else
            idS = 1;

        // The barrel is moved to a random height within ±wyhyl of the helicopter, ±1.12 by
        // default.
        float odl = Random.Range(-wyhyl, wyhyl);

        if (kierR == 1)
    {
            Vector3 c = LufaR.transform.position;
            c.y = trans.position.y + odl;
            LufaR.transform.position = c;

            // The warning gets the barrel transform and shows for one second before the rocket
            // spawns.
            ostrzegR.SetActive(true);
            ostrzegR.SendMessage("anim", LufaR);
            yield return new WaitForSeconds(1);
        GetComponent<AudioSource>().Stop();
        if (strzelam == sp){
                if (idS == 1){
                    Source4.GetComponent<AudioSource>().clip = RakietAudio;
                    Source4.GetComponent<AudioSource>().Play();
                }
                if (idS == 2){
                    Source3.GetComponent<AudioSource>().clip = RakietAudio;
                    Source3.GetComponent<AudioSource>().Play();
                }

                pocisk = (GameObject)Instantiate(rakietaR, LufaR.transform.position, LufaR.transform.rotation);
            }
    }else if (kierR == 2)
    {
            Vector3 c = LufaL.transform.position;
            c.y = trans.position.y + odl;
            LufaL.transform.position = c;

            ostrzegL.SetActive(true);
            ostrzegL.SendMessage("anim", LufaL);
            yield return new WaitForSeconds(1);

        if (strzelam == sp){
            GetComponent<AudioSource>().Stop();
                if (idS == 1){
                    Source4.GetComponent<AudioSource>().clip = RakietAudio;
                    Source4.GetComponent<AudioSource>().Play();
                }
                if (idS == 2){
                    Source3.GetComponent<AudioSource>().clip = RakietAudio;
                    Source3.GetComponent<AudioSource>().Play();
                }

                pocisk = (GameObject)Instantiate(raketaL, LufaL.transform.position, LufaL.transform.rotation);
            }
    }
        
        // A pause of 0.1 to 3.9 s follows before strzelam clears and Move can fire again.
        float random = Random.Range(.1f, 3.9f);
        yield return new WaitForSeconds(random);
        strzelam = false;
    }

    public virtual IEnumerator Losuj()
    {
        if (!wylsowane)
        {
            wylsowane = true;
            // Integer Range gives side 1 or 2, kept for at least eight seconds before another
            // roll.
            kierR = Random.Range(1, 3);
            yield return new WaitForSeconds(8);
            wylsowane = false;
        }
    }
}
