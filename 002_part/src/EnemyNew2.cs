/*
 * Empty MonoBehaviour: its Start, Update and Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyNew2 : MonoBehaviour
{
	public EnemyNew2()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
