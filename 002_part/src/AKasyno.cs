/*
 * Runs an endless once-per-second tick that counts the shared static partkile down toward zero,
 * restarting its coroutine through P1 and P2 each pass.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class AKasyno : MonoBehaviour
{
	public static int partkile;
	public static int idAudio;
	public static float idPitch = 0.9f;
	public static float Obr;

	public virtual void Start()
	{
		StartCoroutine(PartikleA());
	}

	public virtual void Update()
	{

	}

	public virtual IEnumerator PartikleA()
	{
		yield return new WaitForSeconds(1);
		// The guard stops the counter at zero instead of letting it go negative.
		if(partkile > 0)
			partkile -= 1;
		P1();
	}

	public virtual void P1()
	{
		P2();
	}

	public virtual void P2()
	{
		StartCoroutine(PartikleA());
	}
}
