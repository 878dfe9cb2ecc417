/*
 * Destroys its own GameObject once Start has waited time seconds, which the constructor sets to
 * one second.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Zabijanie : MonoBehaviour
{
	public float time;

	public Zabijanie()
	{
		time = 1f;
	}

	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(time);
		UnityEngine.Object.Destroy(base.gameObject);
	}

	public virtual void Update()
	{
	}
}
