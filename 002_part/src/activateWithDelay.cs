/*
 * Counts the seconds since this component began updating, and once the total exceeds delay (2 by
 * default) activates activateThis together with all its children.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class activateWithDelay : MonoBehaviour
{
    public GameObject activateThis;
    public float delay = 2;
    private float delayTime;

    public virtual void Update()
    {
        delayTime += Time.deltaTime;
        if ((delayTime > delay))
        {
            activateThis.SetActiveRecursively(true);
        }
    }

    public virtual void Main()
    {
    }
}
