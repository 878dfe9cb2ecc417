/*
 * On click, tints the Tlo sprite with Color1 and writes this button's MyId into the Store's
 * PodstrId, so the Store holds the id of the last button clicked.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class BtnStore : MonoBehaviour
{
    public UISprite Tlo;
    public Color Color1;
    public Color Color2;
    public Store StoreS;
    public int MyId;

    public virtual void Start()
    {
    }

    public virtual void OnClick()
    {
        Tlo.color = Color1;
        StoreS.PodstrId = MyId;
    }

    public virtual void Main()
    {
    }
}
