/*
 * On click, calls Zamknij through SendMessage on every script attached to Matka that defines it.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class btzZ : MonoBehaviour
{
    public GameObject Matka;

    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        Matka.SendMessage("Zamknij");
    }

    public virtual void Main()
    {
    }
}
