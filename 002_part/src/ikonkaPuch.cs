/*
 * Activates ikoObj when something calls dalej; the other methods are empty, and ikoObj must be
 * assigned.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class ikonkaPuch : MonoBehaviour
{
    public GameObject ikoObj;
    public ikonkaPuch() {}
    public virtual void Start() {}
    public virtual void dalej()
    {
        ikoObj.SetActive(true);
    }
    
    public virtual void Main() {}
}
