/*
 * Moves this object each frame by the speed vector along its local axes, in units per second, so
 * the motion does not depend on frame rate.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class moveThis : MonoBehaviour
{
    public float translationSpeedX;
    public float translationSpeedY = 1;
    public float translationSpeedZ;

    public virtual void Update()
    {
        transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
