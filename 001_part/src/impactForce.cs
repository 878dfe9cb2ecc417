/*
 * Estimates how hard a rigidbody hits things, using its velocity from one physics step earlier,
 * and reacts according to the other object's tag. Against a rigidbody tagged F, the relative
 * speeds and both masses give a score that counts toward destroying this object. A Szyba object is
 * destroyed above a score of 2, an En2 object is sent Dostalem above 4, and a Sciana hit is only
 * reported. Every hit in these four branches posts its score to Organizer.pac and pacValue, and
 * wyslanySaund with saund limits reports to one per 0.2 s.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

[Serializable]
public class impactForce : MonoBehaviour
{
    public Vector3 oldVelocity;

    public Vector3 NewVelocity;

    public float kruchosc;

    public float gestosc;

    public float liczba;

    public float liczbaWytrzymanychKolizji;

    public float SilaWytrzymImpaktu;

    public float imapktSila;

    public bool wyslanySaund;

    public bool a;

    public Rigidbody Rig;

    private float impactVelocityX;

    private float impactVelocityY;

    private float impactVelocity;

    private float impactForceV;

    public impactForce()
    {
        gestosc = 1;
        liczbaWytrzymanychKolizji = 10;
        SilaWytrzymImpaktu = 5;
    }

    public virtual void Start()
    {

        Rig = GetComponent<Rigidbody>();
    }

    public virtual void OnEnable()
    {
        StartCoroutine(saund());
    }

    public virtual void FixedUpdate()
    {
        // The swap makes NewVelocity the velocity recorded one FixedUpdate earlier. Below 0.1 it
        // is zeroed, while oldVelocity keeps its last value.
        if (Rig.velocity.magnitude > 0.1f)
        {
            NewVelocity = oldVelocity;
            oldVelocity = Rig.velocity;
        }
        else
        {
            NewVelocity = Vector3.zero;
        }
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator saund()
    {
        // The coroutine only acts when a report is pending, and a stops overlapping waits. After
        // 0.2 s both flags clear, which allows the next report.
        if (wyslanySaund && !a)
        {
            a = true;
            yield return new WaitForSeconds(0.2f);
            a = false;
            wyslanySaund = false;
        }
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.GetComponent<Rigidbody>() != null && other.gameObject.tag == "F")
        {

            var otherR = (impactForce)other.gameObject.GetComponent(typeof(impactForce));
            Vector3 otherVelocity = otherR.NewVelocity;

            // Multiplying by the sign gives the absolute value, and Z is ignored. For example,
            // (3,-1) against (1,1) gives 2 + 2 = 4, and with masses 1 and 2 the score is 8.
            impactVelocityX = NewVelocity.x - otherVelocity.x;
            impactVelocityX *= Mathf.Sign(impactVelocityX);

            impactVelocityY = NewVelocity.y - otherVelocity.y;
            impactVelocityY *= Mathf.Sign(impactVelocityY);

            impactVelocity = impactVelocityX + impactVelocityY;

            impactForceV = impactVelocity * GetComponent<Rigidbody>().mass * other.gameObject.GetComponent<Rigidbody>().mass;

            impactForceV *= Mathf.Sign(impactForceV);

            float taki = SilaWytrzymImpaktu - impactForceV;
            imapktSila = impactForceV;

            if (!wyslanySaund)
            {
                wyslanySaund = true;
                StartCoroutine(saund());
                Organizer.pac = true;
                Organizer.pacValue = impactForceV;
            }


            // taki is on both sides, so this reduces to mass − kruchosc > other mass. With mass 2,
            // kruchosc 0.5 and other mass 1, 1.5 > 1 and the hit counts.
            if ((taki + (GetComponent<Rigidbody>().mass - kruchosc)) > other.gameObject.GetComponent<Rigidbody>().mass + taki)
            {

                liczba = liczba + 1;

                // Destruction needs more than liczbaWytrzymanychKolizji counted hits (the 11th
                // with the default 10), and also a score above SilaWytrzymImpaktu (default 5),
                // which is when taki goes negative.
                if (liczba > liczbaWytrzymanychKolizji && taki < 0)
                {
                    Destroy(gameObject);
                }
            }
        }
        else if (other.gameObject.tag == "Szyba")
        {

            impactVelocityX = NewVelocity.x;
            impactVelocityX *= Mathf.Sign(impactVelocityX);

            impactVelocityY = NewVelocity.y;
            impactVelocityY *= Mathf.Sign(impactVelocityY);

            impactVelocity = impactVelocityX + impactVelocityY;

            // Glass has no partner velocity, so the score is only this body's |vx| + |vy| times
            // its own mass.
            impactForceV = impactVelocity * GetComponent<Rigidbody>().mass * 1;

            impactForceV *= Mathf.Sign(impactForceV);
            imapktSila = impactForceV;

            if (!wyslanySaund)
            {
                wyslanySaund = true;
                StartCoroutine(saund());
                Organizer.pac = true;
                Organizer.pacValue = impactForceV;
            }


            // Above 2 the glass object is removed and Organizer.szklo is raised.
            if (impactForceV > 2)
            {
                Destroy(other.gameObject);
                Organizer.szklo = true;
            }
        }
        else if (other.gameObject.tag == "En2")
        {

            impactVelocityX = NewVelocity.x;
            impactVelocityX *= Mathf.Sign(impactVelocityX);

            impactVelocityY = NewVelocity.y;
            impactVelocityY *= Mathf.Sign(impactVelocityY);

            impactVelocity = impactVelocityX + impactVelocityY;

            impactForceV = impactVelocity * GetComponent<Rigidbody>().mass * 1;

            impactForceV *= Mathf.Sign(impactForceV);
            imapktSila = impactForceV;

            if (!wyslanySaund)
            {
                wyslanySaund = true;
                StartCoroutine(saund());
                Organizer.pac = true;
                Organizer.pacValue = impactForceV;
            }


            // SendMessage expects a Dostalem receiver on the other object. Homer and homerSkr both
            // define one.
            if (impactForceV > 4)
            {
                other.gameObject.SendMessage("Dostalem");
            }
        }
        else if (other.gameObject.tag == "Sciana")
        {

            impactVelocityX = NewVelocity.x;
            impactVelocityX *= Mathf.Sign(impactVelocityX);

            impactVelocityY = NewVelocity.y;
            impactVelocityY *= Mathf.Sign(impactVelocityY);

            impactVelocity = impactVelocityX + impactVelocityY;

            impactForceV = impactVelocity * GetComponent<Rigidbody>().mass * 1;

            impactForceV *= Mathf.Sign(impactForceV);
            imapktSila = impactForceV;

            if (!wyslanySaund)
            {
                wyslanySaund = true;
                StartCoroutine(saund());
                Organizer.pac = true;
                Organizer.pacValue = impactForceV;
            }
        }

    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // This trigger version uses the same score but posts no report, and above 2 it sends
        // Dostalem instead of destroying the object.
        if (other.gameObject.tag == "Szyba")
        {

            impactVelocityX = NewVelocity.x;
            impactVelocityX *= Mathf.Sign(impactVelocityX);

            impactVelocityY = NewVelocity.y;
            impactVelocityY *= Mathf.Sign(impactVelocityY);

            impactVelocity = impactVelocityX + impactVelocityY;

            impactForceV = impactVelocity * GetComponent<Rigidbody>().mass * 1;

            impactForceV *= Mathf.Sign(impactForceV);
            imapktSila = impactForceV;
            if (impactForceV > 2)
            {
                other.gameObject.SendMessage("Dostalem");
            }
        }
    }

    public virtual void OnCollisionExit(Collision other)
    {
    }

}
