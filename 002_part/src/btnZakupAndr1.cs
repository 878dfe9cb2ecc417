/*
 * On click, sends Kupuje with idZakupu to AndrObj, then ignores further clicks for one second.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class btnZakupAndr1 : MonoBehaviour
{
    public int idZakupu;
    public GameObject AndrObj;
    public bool pocz;

    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        if (pocz == false)
        {
            AndrObj.SendMessage("Kupuje", idZakupu);
            // pocz is set before the coroutine starts and is cleared only by Poczekajka, so a
            // double tap within that second sends one request, not two.
            pocz = true;
            StartCoroutine(Poczekajka());
        }
    }

    public virtual IEnumerator Poczekajka()
    {
        yield return new WaitForSeconds(1);
        pocz = false;
    }

    public virtual void Main()
    {
    }
}
