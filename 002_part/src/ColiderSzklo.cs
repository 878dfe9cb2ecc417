/*
 * On start, turns this object's collider into a trigger, so it reports overlaps instead of
 * blocking movement.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class ColiderSzklo : MonoBehaviour
{
    public virtual void Start()
    {
        GetComponent<Collider>().isTrigger = true;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
