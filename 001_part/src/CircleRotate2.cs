/*
 * Spins its object two degrees per second about local up, because down times -2 equals up times 2.
 */
using System;
using UnityEngine;

[Serializable]
public class CircleRotate2 : MonoBehaviour
{
    public CircleRotate2() : base()
    {
    }

	public virtual void Update()
    {
        transform.Rotate(Vector3.down * Time.deltaTime * -2f);

    }
}
