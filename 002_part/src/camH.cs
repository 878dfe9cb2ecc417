/*
 * Relays Boom and Koniec to CamHG through SendMessage, so scripts on that object run their methods
 * of the same name.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class camH : MonoBehaviour
{
    public GameObject CamHG;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Boom()
    {
        CamHG.SendMessage("Boom");
    }

    public virtual void Koniec()
    {
        CamHG.SendMessage("Koniec");
    }

    public virtual void Main()
    {
    }
}
