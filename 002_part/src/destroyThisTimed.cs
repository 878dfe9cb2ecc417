/*
 * Destroys this GameObject destroyTime seconds after Start (5 by default); Unity carries out the
 * destruction itself.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class destroyThisTimed : MonoBehaviour
{
    public float destroyTime = 5;

    public virtual void Start()
    {
        Destroy(gameObject, destroyTime);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
