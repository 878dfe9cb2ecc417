/*
 * On click, calls ZamykOpis through SendMessage on every script attached to storeObj that defines
 * it.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class BtnZamykOpis : MonoBehaviour
{
    public GameObject storeObj;

    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        storeObj.SendMessage("ZamykOpis");
    }

    public virtual void Main()
    {
    }
}
