/*
 * Publishes this object's position to the static Org.PozYou every frame and forwards Dostalem
 * calls to the You script in PlayerSkr.
 */
using System;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class linkDoPlay : MonoBehaviour
{
	public GameObject PlayerObj;

	public You PlayerSkr;

	public Transform trans;

	public virtual void Start()
	{
		trans = transform;
	}

	public virtual void Update()
	{
		global::Org.PozYou = trans.position;
	}

	public virtual void Dostalem(GameObject x)
	{
		PlayerSkr.Dostalem(x);
	}
}
