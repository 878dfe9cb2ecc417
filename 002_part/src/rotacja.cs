/*
 * Spins its own transform about the Z axis at speed degrees per second, but only while a camera
 * can see the object's renderer.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rotacja : MonoBehaviour
{
    public bool widoczny;

    public float speed;

    public Transform trans;

    public rotacja()
    {
        // A default only; a value saved in the Inspector replaces it.
        speed = 1f;
    }

    public virtual void Start()
    {
        trans = gameObject.transform;
    }

    public virtual void Update()
    {
        bool rotacja = true;
        if (this.widoczny == rotacja)
            trans.Rotate(0f, 0f, speed * Time.deltaTime);
    }

    public virtual void OnBecameVisible()
    {
        widoczny = true;
    }

    public virtual void OnBecameInvisible()
    {
        widoczny = false;
    }

    public virtual void Main()
    {
    }
}
