/*
 * Each click sets WTyl to true on the assigned Store; nothing in this component resets it.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class BTNstLeft : MonoBehaviour
{
    public Store storeS;

    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        storeS.WTyl = true;
    }

    public virtual void Main()
    {
    }
}
