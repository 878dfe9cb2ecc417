/*
 * Holds the object at the local position it had at Start by writing that position back every
 * physics step, undoing any drift.
 */
using System;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class lokalpozycja : MonoBehaviour
{
	public Vector3 mojalokalPoz;

	public virtual void Start()
	{
		mojalokalPoz = gameObject.transform.localPosition;
	}

	public virtual void FixedUpdate()
	{
		gameObject.transform.localPosition = mojalokalPoz;
	}
}
