/*
 * Empty behaviour; its Start and Update do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyNew2 : MonoBehaviour
{
	public EnemyNew2() : base()
    {
	}

	public virtual void Start()
    {
	}

	public virtual void Update()
    {
	}
}
