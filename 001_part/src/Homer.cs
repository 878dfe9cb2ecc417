/*
 * Drives an enemy that wakes when its sensor is triggered, walks toward the player's X and can
 * take part in a TV pick-up-and-throw sequence. Update calls Move only while a renderer reports
 * the object visible. Move starts Co1Sek every frame, and the flag a lets only one copy run at a
 * time, for about 1–1.2 s. Each run rolls randLiczba, starts Widze if widze has been set, and
 * pulses czujnik off and on. Widze stands the enemy up, unfreezes X and walks for 3 s unless
 * bedeRzuc is set. MamTv, Chwytam, Rzut and Koniec form the throw steps; here only Rzut is called,
 * through the test flag. Reset restores the spawn state.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


[Serializable]
public class Homer : MonoBehaviour
{
    public GameObject KontGame;

    public bool widzialny;

    public GameObject zlaGlowa;

    public GameObject DobraGlowa;

    public bool widze;

    public bool a;

    public Vector3 pozPocz;

    public float rotPocz;

    public Transform trans;

    public GameObject PuffPartikle;

    public GameObject czujnik;

    public GameObject tVZaslpeka;

    public GameObject TVKill;

    public Transform HoldRZut;

    public bool test;

    public bool rzycamAA;

    public GameObject KontAnim;

    public GameObject czujnikTv;

    public bool bedeRzuc;

    public GameObject tvMy;

    public BoxCollider myKolider;

    public bool ide;

    public float speed;

    public wLocieKill WlocieSkr;

    public Transform Kont;

    public int randLiczba;

    public Homer()
    {
        speed = 0.3f;
    }

    public virtual void Awake()
    {
        trans = transform;
        pozPocz = trans.localPosition;
		// Only Kont's Y angle is cached, so Reset restores only that axis.
		rotPocz = Kont.localEulerAngles.y;
        tVZaslpeka.SetActive(false);
        this.czujnikTv.SetActive(false);
        myKolider = (BoxCollider)gameObject.GetComponent(typeof(BoxCollider));
        // X and Z position and all rotation are frozen, so until Widze frees X the body can only
        // move vertically.
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
    }

    public virtual void Update()
    {
        if (widzialny)
        {
            Move();
        }

        if (test)
        {
            // test is a one-shot trigger and is cleared before the throw, so setting it once
            // throws once. Rzut needs tvMy to be already assigned.
            test = false;

            Rzut();
        }
    }

    public virtual void OnBecameInvisible()
    {
        widzialny = false;
        // Unity calls this when no camera renders this object any more, which stops Move and hides
        // KontGame.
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
		Kont.locRotEulY(rotPocz);
        tVZaslpeka.SetActive(false);
        this.czujnikTv.SetActive(false);
        KontAnim.GetComponent<Animation>().Play("OglTv");

        bedeRzuc = false;
        rzycamAA = false;

        this.czujnik.SetActive(true);

        // The collider goes back to crouched height, matching the stop inside Widze.
        myKolider.size = new Vector3(myKolider.size.x, 0.19f, myKolider.size.z);
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
        ide = false;

        GetComponent<Rigidbody>().isKinematic = false;
    }

    public virtual void Move()
    {
        // This runs every frame, and the flag a makes the extra coroutines exit at once.
        StartCoroutine(Co1Sek());

        if (ide)
        {
            if (Org.PozYou.x > trans.position.x)
            {
                trans.Translate(speed * Time.deltaTime, 0, 0);
                Quaternion rotacjaS = Kont.localRotation;
                // A turn happens only while randLiczba is 1, and it then becomes 2. So each Co1Sek
                // roll allows at most one turn, and only rolls of 1 allow any.
                if (rotacjaS.y != 0 && randLiczba == 1)
                {
                    Kont.LocRotY(0);
                    randLiczba = 2;
                }

            }
            else if (Org.PozYou.x < trans.position.x)
            {
                trans.Translate(-speed * Time.deltaTime, 0, 0);
                if (Kont.localRotation.y != 180 && randLiczba == 1)
                {
                    Kont.LocRotY(180);
                    randLiczba = 2;
                   
                }
            }
        }

        // When Org.Pzabity is set, walking stops even in the middle of Widze's 3 s walk.
        if (Org.Pzabity && ide)
        {
            ide = false;
            KontAnim.GetComponent<Animation>().CrossFade("Stoi");
        }
    }

    public virtual IEnumerator Co1Sek()
    {
        if (a)
        {
            yield break;
        }
        else
        {
            a = true;

            // The integer overload excludes the upper bound, so this yields only 1 or 2.
            randLiczba = UnityEngine.Random.Range(1, 3);
            if (widze && !rzycamAA)
            {
                rzycamAA = true;
                StartCoroutine(Widze());
            }

            // Pulsing the sensor also clears widze, so the player has to be detected again before
            // the next Widze can start.
            if (czujnik.activeSelf)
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
        gameObject.SetActive(false);
        Instantiate(PuffPartikle, trans.position, trans.rotation);
    }

    public virtual IEnumerator Widze()
    {

        // Widze does nothing while a throw is pending or the enemy is already walking.
        if (!bedeRzuc && !ide)
        {
            KontAnim.GetComponent<Animation>().CrossFade("Wstaje");

            zlaGlowa.SetActive(true);
            DobraGlowa.SetActive(false);

            yield return new WaitForSeconds(0.2f);
            GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            ide = true;
            KontAnim.GetComponent<Animation>().CrossFade("Idzie");

            // The collider grows to standing height; the stop below and Reset put it back to 0.19.
            myKolider.size = new Vector3(myKolider.size.x, 0.5f, myKolider.size.z);
            yield return new WaitForSeconds(3);
            // After the 3 s walk the enemy stops, unless MamTv set bedeRzuc in the meantime, in
            // which case it stays in the throw sequence.
            if (!bedeRzuc)
            {
                KontAnim.GetComponent<Animation>().CrossFade("Stoi");
                ide = false;
                GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
                myKolider.size = new Vector3(myKolider.size.x, 0.19f, myKolider.size.z);
            }
        }
    }

    public virtual void Sprawdz()
    {
        this.czujnikTv.SetActive(true);
    }

    public virtual void MamTv(GameObject tv)
    {

        // MamTv records the TV and stops walking. bedeRzuc also blocks Widze and makes Koniec
        // resume walking later.
        KontAnim.GetComponent<Animation>().CrossFade("Rzuca");

        bedeRzuc = true;
        tvMy = tv;
        ide = false;
    }

    public virtual void Chwytam()
    {

        // Making the TV kinematic and a trigger lets it ride HoldRZut at the local origin without
        // physics. tvMy must already have been set by MamTv.
        tvMy.GetComponent<Rigidbody>().isKinematic = true;
        tvMy.GetComponent<Collider>().isTrigger = true;
        tvMy.transform.parent = HoldRZut;
        tvMy.transform.localPosition = Vector3.zero;
        print("Chwytam");
    }

    public virtual void Rzut()
    {
        tVZaslpeka.SetActive(false);

        // This undoes Chwytam: it unparents the TV and turns on its wLocieKill with wLocie set and
        // Power cleared.
        tvMy.GetComponent<Rigidbody>().isKinematic = false;
        tvMy.GetComponent<Collider>().isTrigger = false;
        var wmyTv = (wLocieKill)tvMy.GetComponent(typeof(wLocieKill));
        tvMy.transform.parent = null;
        wmyTv.wLocie = true;
        wmyTv.Power = false;
        wmyTv.enabled = true;
    }

    public virtual IEnumerator Koniec()
    {
        KontAnim.GetComponent<Animation>().CrossFade("Stoi");
        yield return new WaitForSeconds(0.5f);

        // bedeRzuc is cleared only by Reset, so after a throw Koniec always resumes walking and
        // reactivates czujnikTv.
        if (bedeRzuc)
        {
            czujnikTv.SetActive(true);
            KontAnim.GetComponent<Animation>().CrossFade("Idzie");
            ide = true;
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {

        // && binds tighter than ||, so this reads as layer 10 or 20, in either case while the
        // object is active.
        if (other.gameObject.layer == 10 && gameObject.activeSelf || other.gameObject.layer == 20 && gameObject.activeSelf)
        {
            Dostalem();
        }
    }

}
