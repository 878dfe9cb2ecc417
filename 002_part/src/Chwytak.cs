/*
 * Trigger volume that tracks an object on layer 12 while SPlayer is not carrying anything.
 * Entering such a collider sets SPlayer.widzeObiekt and remembers the object, and leaving one
 * clears both. WysylajInfoOobiekcie hands the remembered object to Snosiedlo and sets
 * SPlayer.nosze, and from then on enter and exit events are ignored.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class Chwytak : MonoBehaviour
{
    public PlayerMoj SPlayer;
    public nosidlo Snosiedlo;
    public GameObject obiekt;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 12 && SPlayer.nosze == false)
        {
            SPlayer.widzeObiekt = true;
            obiekt = other.gameObject;
        }
    }

    public virtual void OnTriggerExit(Collider other)
    {
        if (other.gameObject.layer == 12 && SPlayer.nosze == false)
        {
            SPlayer.widzeObiekt = false;
            obiekt = null;
        }
    }

    public virtual void WysylajInfoOobiekcie()
    {
        Snosiedlo.obiekt = obiekt;
        SPlayer.nosze = true;
    }

    public virtual void Main()
    {
    }
}
