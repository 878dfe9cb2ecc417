/*
 * Disables the animated sprite and animOpoznienie while the renderer is seen by no camera, and
 * enables both again once it is visible; both must be assigned.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class jesliNiewidoczny : MonoBehaviour
{
    public tk2dAnimatedSprite skry;
    public animOpoznienie skr2;
    public jesliNiewidoczny() {}
    public virtual void Start() {}
    public virtual void Update() {}
    public virtual void OnBecameInvisible()
    {
        skry.enabled = false;
        skr2.enabled = false;
    }
    
    public virtual void OnBecameVisible()
    {
        skry.enabled = true;
        skr2.enabled = true;
    }
    
    public virtual void Main() {}
}
