/*
 * Captures the local position at Start and writes it back every physics step, pinning the object
 * relative to its parent.
 */
using System;
using UnityEngine;

[Serializable]
public class lokalpozycja : MonoBehaviour
{
	public Vector3 mojalokalPoz;

	public virtual void Start()
	{
		mojalokalPoz = base.gameObject.transform.localPosition;
	}

	public virtual void FixedUpdate()
	{
		base.gameObject.transform.localPosition = mojalokalPoz;
	}
}
