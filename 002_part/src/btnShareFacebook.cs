/*
 * On start, reads the saved FZszerowany flag and shows exactly one of two labels: napisNorm when
 * the flag is true, napisZszeruj when it is false.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class btnShareFacebook : MonoBehaviour
{
    public Org OrgS;
    private float nagroda = 500;
    public string screenshotFilename;
    public Texture2D tex;
    public GameObject napisZszeruj;
    public GameObject napisNorm;
    public bool FZszerowany;
    public szereFb skr;

    public btnShareFacebook()
    {
        // The default file name is set in the constructor, and Unity's serializer can replace it
        // with the inspector value after construction.
        screenshotFilename = "someScreenshot.png";
    }

    public virtual void Start()
    {
        var oczekiwane = true;
        FZszerowany = Load.LoadBool("FZszerowany");
        if (FZszerowany == oczekiwane)
        {
            napisZszeruj.SetActive(false);
            napisNorm.SetActive(true);
        }
        else
        {
            napisNorm.SetActive(false);
            napisZszeruj.SetActive(true);
        }
    }

    public virtual void Main()
    {
    }
}
