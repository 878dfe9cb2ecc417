/*
 * Copies a1 and a2 into the animator parameters of the same names every frame. A1 and A2 set them
 * true, and nothing here clears them.
 */
using System;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class ludekDol : MonoBehaviour
{
	public Animator anim;

	public bool a1;

	public bool a2;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		anim.SetBool("a1", a1);
		anim.SetBool("a2", a2);
	}

	public virtual void A1()
	{
		a1 = true;
	}

	public virtual void A2()
	{
		a2 = true;
	}
}
