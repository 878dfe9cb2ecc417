/*
 * Empty MonoBehaviour whose Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class zapalnik : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
