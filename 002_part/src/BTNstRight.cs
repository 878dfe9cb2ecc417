/*
 * Each click sets Wprzod to true on the assigned Store; nothing in this component resets the flag.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class BTNstRight : MonoBehaviour
{
    public Store storeS;

    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        storeS.Wprzod = true;
    }

    public virtual void Main()
    {
    }
}
