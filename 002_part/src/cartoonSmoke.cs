/*
 * Fades the particle system's start alpha from 1 to 0 over 1/timeM seconds, then destroys this
 * object.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class cartoonSmoke : MonoBehaviour
{
    public ParticleSystem Parti;
    public float timeM = 1;
    private float skala;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        Move();
    }

    public virtual void Move()
    {
        // With timeM 2, skala reaches 1 after 0.5 s, and the alpha is 0.5 at 0.25 s.
        skala += timeM * Time.deltaTime;
        Color kolor = Parti.startColor;
        kolor.a = Mathf.Lerp(1f, 0f, skala);
        Parti.startColor = kolor;
        if (skala >= 1)
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
