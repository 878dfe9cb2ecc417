/*
 * Drives an enemy that rests until it notices the player, then walks after them and can grab and
 * throw a TV. While a camera sees it, Update calls Move every frame. Move starts Co1Sek, which
 * runs at most one cycle at a time: it rolls randLiczba, starts Widze when widze is set, and
 * pulses the sensor. Widze stands the enemy up and lets it walk for three seconds. HomerAnim
 * relays Sprawdz, Chwytam, Rzut and Koniec, which, together with MamTv, run the TV grab and throw.
 * Reset restores the start pose and flags.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class Homer : MonoBehaviour {
    public bool bedeRzuc;

    public bool widzialny;
    public bool rzycamAA;
    public BoxCollider myKolider;
    public GameObject KontGame;
    public GameObject zlaGlowa;
    public GameObject DobraGlowa;
    public bool widze;
    public bool a;
    public Vector3 pozPocz;
    public float rotPocz;
    public Transform trans;
    public bool ide;
    public float speed=0.3f;
    public GameObject PuffPartikle;
    public GameObject czujnik;
    public GameObject tVZaslpeka;
    public GameObject TVKill;
    public Transform HoldRZut;

    public GameObject czujnikTv;
    public GameObject KontAnim;
    public GameObject tvMy;
    public bool test;
    public wLocieKill WlocieSkr;

    public Transform Kont;

    public int randLiczba;

    public virtual void Awake()
    {
        trans = transform;
        // The starting position and facing are recorded here for Reset to restore.
        pozPocz = trans.localPosition;
        rotPocz = Kont.localEulerAngles.y;
        tVZaslpeka.SetActive(false);
        czujnikTv.SetActive(false);
        myKolider = (BoxCollider)(this.gameObject.GetComponent(typeof(BoxCollider)));
        // Rotation and X/Z are locked, so the body can only move vertically until Widze frees X.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;


    }
    public virtual void Update () {
        var c = true;
        if (widzialny == c)
            Move();


        // Setting test runs one Rzut and clears itself; tvMy must already hold a TV that has
        // wLocieKill.
        if (test == c)
        {
            test = false;
            Rzut();
        }
	}

    /// <summary>
    /// Visibility also gates Move, so the enemy neither chases nor senses while off-screen.
    /// </summary>
    public virtual void OnBecameInvisible()
    {
        widzialny = false;
        KontGame.SetActive(false);
    }

    public virtual void OnBecameVisible()
    {
        widzialny = true;
        KontGame.SetActive(true);
    }

    public virtual void Reset()
    {
        a = false;
        widze = false;
        DobraGlowa.SetActive(true);
        zlaGlowa.SetActive(false);
        trans.localPosition = pozPocz;
        Vector3 g = Kont.localEulerAngles;
        g.y = rotPocz;
        Kont.localEulerAngles = g;
        tVZaslpeka.SetActive(false);
        czujnikTv.SetActive(false);
        KontAnim.GetComponent<Animation>().Play("OglTv");
        bedeRzuc = false;
        rzycamAA = false;
        czujnik.SetActive(true);
        Vector3 s = myKolider.size;
        // 0.19 is the resting collider height that Widze also returns to; 0.5 is used while
        // walking.
        s.y = 0.19f;
        myKolider.size = s;
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
        ide = false;
        GetComponent<Rigidbody>().isKinematic = false;
    }

    public virtual void Move()
    {
        var tak = true;
        // Started every frame, but the a flag inside Co1Sek makes the extra starts end at once.
        StartCoroutine(Co1Sek());
        // The else pairs with the inner x test, so at an exactly equal x nothing moves. With speed
        // 0.3 at 60 fps, each frame moves 0.005 units toward the player.
        if(ide == tak)
        if (Org.PozYou.x > trans.position.x)
           {
            trans.Translate(speed * Time.deltaTime, 0, 0);
               // Facing changes only while randLiczba is 1. Setting it to 2 blocks further turns
               // until Co1Sek rolls again.
               if (Kont.localRotation.y != 0 && randLiczba == 1)
               {
                   Quaternion g = Kont.localRotation;
                   g.y = 0;
                   Kont.localRotation = g;
                   randLiczba = 2;
               }
        }
        else
        if(ide == tak)
        if (Org.PozYou.x < trans.position.x)
        {
            trans.Translate(-speed * Time.deltaTime, 0, 0);
                if (Kont.localRotation.y != 180 && randLiczba == 1)
                {
                    Quaternion g = Kont.localRotation;
                    g.y = 180;
                    Kont.localRotation = g;
                    randLiczba = 2;
                }
        }


        // Stops walking and shows the standing animation once Org.Pzabity is set.
        if (Org.Pzabity == tak&& ide== tak)
        {
            ide = false;
            KontAnim.GetComponent<Animation>().CrossFade("Stoi");
        }

    }

    public virtual IEnumerator Co1Sek()
    {
        bool c = true;
        if (a == false)
        {
            a = true;
            // An integer Range excludes the upper bound, so this gives 1 or 2, an even chance to
            // allow one turn.
            randLiczba = Random.Range(1, 3);
            // rzycamAA lets Widze start at most once per cycle; it is cleared when the cycle ends.
            if (widze == c && !rzycamAA)
            {
                rzycamAA = true;
                StartCoroutine(Widze());
            }
            // Turns the sensor off for 0.2 s and clears widze, so only a sighting set again
            // afterwards counts next cycle. This makes a cycle about 1.2 s long.
            if (czujnik.activeSelf == c)
            {
                czujnik.SetActive(false);
                widze = false;
                yield return new WaitForSeconds(.2f);
                czujnik.SetActive(true);
            }
            yield return new WaitForSeconds(1);
            a = false;
            rzycamAA = false;

        }
    }

    public virtual void Dostalem()
    {
        this.gameObject.SetActive(false);
        Instantiate(PuffPartikle, trans.position, trans.rotation);
    }

    public virtual IEnumerator Widze()
    {
        // Ignored while a throw is pending or while already walking, so overlapping calls do not
        // restart the walk.
        if (!bedeRzuc && !ide)
        {

            KontAnim.GetComponent<Animation>().CrossFade("Wstaje");
            zlaGlowa.SetActive(true);
            DobraGlowa.SetActive(false);
            yield return new WaitForSeconds(.2f);
            // Frees X on the rigidbody for the walk; the collider grows to 0.5 tall at the same
            // time.
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
            ide = true;
            KontAnim.GetComponent<Animation>().CrossFade("Idzie");

            Vector3 i = myKolider.size;
            i.y = 0.5f;
            myKolider.size = i;
            yield return new WaitForSeconds(3);
            // If MamTv started a throw during the three seconds, the enemy stays in the throw
            // state and is not reset to resting.
            if (!bedeRzuc)
            {
                KontAnim.GetComponent<Animation>().CrossFade("Stoi");
                ide = false;
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
                Vector3 k = myKolider.size;
                k.y = 0.19f;
                myKolider.size = k;
            }
        }
    }

    public virtual void Sprawdz()
    {
        czujnikTv.SetActive(true);
    }

    public virtual void MamTv(GameObject tv)
    {
        KontAnim.GetComponent<Animation>().CrossFade("Rzuca");
        // bedeRzuc stays set until Reset, so Widze is locked out and Koniec resumes walking after
        // each throw.
        bedeRzuc = true;
        tvMy = tv;
        ide = false;
    }

    public virtual void Chwytam()
    {
        // The TV becomes kinematic and a trigger so it rides HoldRZut without physics; Rzut
        // reverses both.
        tvMy.GetComponent<Rigidbody>().isKinematic = true;
        tvMy.GetComponent<Collider>().isTrigger = true;
        tvMy.transform.parent = HoldRZut;
        tvMy.transform.localPosition = Vector3.zero;
        print("Chwytam");
    }

    public virtual void Rzut()
    {
        tVZaslpeka.SetActive(false);
        tvMy.GetComponent<Rigidbody>().isKinematic = false;
        tvMy.GetComponent<Collider>().isTrigger = false;
        // The TV must carry wLocieKill; that component is switched on with wLocie true and Power
        // false as the TV is released.
        var c = (wLocieKill)(tvMy.GetComponent(typeof(wLocieKill)));
        tvMy.transform.parent = null;
        c.wLocie = true;
        c.Power = false;
        c.enabled = true;
    }

    public virtual IEnumerator Koniec()
    {
        var c = true;
        KontAnim.GetComponent<Animation>().CrossFade("Stoi");
        yield return new WaitForSeconds(.5f);
        // Walking resumes half a second after the standing crossfade, but only during a throw
        // sequence.
        if (bedeRzuc == c)
        {
            czujnikTv.SetActive(true);
            KontAnim.GetComponent<Animation>().CrossFade("Idzie");
            ide = true;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        var c = true;
        // Contact from layer 10 or 20 ends the enemy only while its object is active.
        if ((other.gameObject.layer == 10 && this.gameObject.activeSelf == c) || (other.gameObject.layer == 20 && this.gameObject.activeSelf == c))
            Dostalem();
    }
}
