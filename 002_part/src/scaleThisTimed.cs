/*
 * Exposes a scale value and four timing values for the inspector; its Update takes no action each
 * frame.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class scaleThisTimed : MonoBehaviour
{
    public float scale;
    public float delayBeforeBegin;
    public float scaleUpTime;
    public float remainScaled;
    public float scaleDownTime;

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
