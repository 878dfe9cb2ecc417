/*
 * Rotates this object each frame by the three speeds in degrees per second; with the default
 * rotationSpeedX of 90, it makes a full turn about x every four seconds.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class rotateThis : MonoBehaviour
{
    public float rotationSpeedX = 90;
    public float rotationSpeedY;
    public float rotationSpeedZ;
    public Vector3 rotationVector;

    public rotateThis()
    {
        rotationVector = new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ);
    }

    public virtual void Update()
    {
        transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
