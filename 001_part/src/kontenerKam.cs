/*
 * Shakes a container in local space with iTween and returns it to the local origin. Shake2 and
 * Shake3 set szaking, and coroutines clear it after 0.7 and 2 seconds. While szaking is set,
 * popraw skips its elastic tween back to x 0, y 0. ProstY and NaKoniec, passed as iTween
 * callbacks, snap localPosition to zero.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class kontenerKam : MonoBehaviour
{
	public bool szaking;

	public bool poprawiam;

	public Transform trans;

	public virtual void Start()
	{
		trans = gameObject.transform;
	}

	public virtual void Update()
	{
	}

	public virtual void popraw()
	{
		poprawiam = true;
		if (!szaking)
		{
			iTween.MoveTo(gameObject, new Hashtable 
			{
				{ "x", 0 }, 
				{ "y", 0 }, 
				{ "time", 1 }, 
				{ "islocal", true }, 
				{ "easetype", "easeOutElastic" }
			});
		}
	}

	public virtual void Shake1()
	{
		iTween.ShakePosition(gameObject, new Hashtable 
		{
			{ "x", 0.01f }, 
			{ "y", 0.01f }, 
			{ "islocal", true }, 
			{ "time", 0.4f }, 
			{ "easetype", "easeInQuad" }, 
			{ "oncomplete", "NaKoniec" }, 
			{ "onupdate", "ProstY" }
		});
	}

	public virtual void Shake2()
	{
		szaking = true;
		iTween.ShakePosition(gameObject, new Hashtable 
		{
			{ "x", 0.02f }, 
			{ "y", 0.02f }, 
			{ "z", 0.02f }, 
			{ "islocal", true }, 
			{ "time", 1 }, 
			{ "easetype", "easeInQuad" }, 
			{ "oncomplete", "NaKoniec" }
		});
		StartCoroutine(kurt1());
	}

	public virtual void Shake3()
	{
		szaking = true;
		// Starting at zero centres the 0.15 x shake on the origin.
		trans.localPosition = Vector3.zero;
		iTween.ShakePosition(gameObject, new Hashtable 
		{
			{ "amount", new Vector3(0.15f, 0f, 0f) }, 
			{ "islocal", true }, 
			{ "time", 2 }, 
			{ "orienttopath", true }, 
			{ "onupdate", "ProstY" }, 
			{ "oncomplete", "NaKoniec" }
		});
		StartCoroutine(kurt2());
	}

	public virtual IEnumerator kurt1()
	{
		// 0.7 seconds is shorter than Shake2's 1-second shake, so popraw can start before that
		// shake ends.
		yield return new WaitForSeconds(0.7f);
		szaking = false;
	}

	public virtual IEnumerator kurt2()
	{
		yield return new WaitForSeconds(2f);
		szaking = false;
	}

	public virtual void ProstY()
	{
		trans.localPosition = Vector3.zero;
	}

	public virtual void NaKoniec()
	{
		trans.localPosition = Vector3.zero;
	}
}
