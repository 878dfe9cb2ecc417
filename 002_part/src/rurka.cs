/*
 * Runs an endless on/off cycle: after czasStart seconds, emission, the trigger object and a
 * looping boil sound are switched on for CzasDmuchu seconds, then off for CzasPrzerw seconds.
 * While a body on layer 13 or 19 stays in the trigger, it gets a constant acceleration of (silaX,
 * silaY). Sound plays only when Org.Sound is false and Niegraj is false; otherwise the AudioSource
 * is muted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rurka : MonoBehaviour
{
    public float silaX;

    public float silaY;

    public bool wlaczona;

    public float czasStart;

    public float CzasDmuchu;

    public float CzasPrzerw;

    public ParticleSystem Patrikle;

    public GameObject TrigerOnj;

    public AudioClip AudioBoil;

    public bool Niegraj;

    public rurka()
    {
        silaX = 10f;
        czasStart = 1f;
        CzasDmuchu = 2f;
        CzasPrzerw = 2f;
    }

    public virtual IEnumerator Start()
    {
        if (!Org.Sound && !Niegraj)
        {
            AudioBoil = (AudioClip)Resources.Load("Boil", typeof(AudioClip));
            GetComponent<AudioSource>().volume = 0.4f;
            GetComponent<AudioSource>().loop = true;
        }
        else
            GetComponent<AudioSource>().volume = 0;
        // With the defaults, the cycle is on from t=1 to 3 and off from 3 to 5, then on again at
        // 5.
        yield return new WaitForSeconds(czasStart);
        StartCoroutine(Odliczaj());
    }

    public virtual IEnumerator Odliczaj()
    {
        wlaczona = true;
        Wlacz();
        yield return new WaitForSeconds(CzasDmuchu);
        wlaczona = false;
        Wylacz();
        yield return new WaitForSeconds(CzasPrzerw);
        Przekaz();
    }

    public virtual void Przekaz()
    {
        // The cycle repeats by starting a new Odliczaj coroutine each pass, so it never ends while
        // the component is enabled.
        Przekaz2();
    }

    public virtual void Przekaz2()
    {
        StartCoroutine(Odliczaj());
    }

    public virtual void Wlacz()
    {
        if (!Org.Sound && !Niegraj)
        {
            GetComponent<AudioSource>().clip = AudioBoil;
            GetComponent<AudioSource>().Play();
        }
        Patrikle.enableEmission = true;
        TrigerOnj.SetActive(true);
    }

    public virtual void Wylacz()
    {
        if (!Org.Sound && !Niegraj)
            GetComponent<AudioSource>().Stop();
        Patrikle.enableEmission = false;
        TrigerOnj.SetActive(false);
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerStay(Collider other)
    {
        // ForceMode.Acceleration ignores mass, so every body inside the trigger gets the same
        // push.
        if (other.gameObject.layer == 13 || other.gameObject.layer == 19)
            other.gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(silaX, silaY, 0), ForceMode.Acceleration);
    }

    public virtual void Main()
    {
    }
}
