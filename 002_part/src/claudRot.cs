/*
 * Spins this object about its local z axis at speed degrees per second, using the transform cached
 * in Start.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class claudRot : MonoBehaviour
{
    public Transform trans;
    public float speed = 1;

    public virtual void Start()
    {
        trans = transform;
    }

    public virtual void Update()
    {
        trans.Rotate(0f, 0f, speed * Time.deltaTime, Space.Self);
    }

    public virtual void Main()
    {
    }
}
