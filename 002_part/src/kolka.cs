/*
 * Two spinners. CircleRotate1 turns about its local up axis at 15 degrees per second.
 * CircleRotate2 multiplies the down axis by -2, which is up at 2 degrees per second, so both spin
 * the same way.
 */
using System;
using UnityEngine;

[Serializable]
public class CircleRotate1 : MonoBehaviour
{
	public CircleRotate1()
	{
	}

	public virtual void Update() => transform.Rotate((Vector3)Vector3.up * Time.deltaTime * 15f);

	public virtual void Main()
	{
	}
}

[Serializable]
public class CircleRotate2 : MonoBehaviour
{
	public CircleRotate2()
	{
	}

	public virtual void Update() => transform.Rotate((Vector3)Vector3.down * Time.deltaTime * -2f);

	public virtual void Main()
	{
	}
}
