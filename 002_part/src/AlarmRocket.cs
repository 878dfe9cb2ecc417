/*
 * Shows an alarm marker that follows a target's height on screen. anim plays the alarm clip,
 * stores the target and turns on tracking, and LateUpdate then maps the target's world position
 * through the GUI camera onto this object's y only. After 0.6 s spr1 blinks twice, showing only
 * when OrgSkr.Podstrona is 4, and then the object hides and tracking stops.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class AlarmRocket : MonoBehaviour
{
	public Transform Target;
	public Camera worldCamera;
	public Camera guiCamera;
	public Transform trans;
	public GameObject spr1;
	public bool obliczaj;
	public GameObject sourceA;
	public AudioClip AlarmSource;
	public Org OrgSkr;

	public virtual void Start()
	{
		trans = transform;
	}

	public virtual void Update()
	{

	}

	public virtual void LateUpdate()
	{
		bool t = true;
		if(obliczaj == t && !(Target == null))
		{
			Vector3 _t = worldCamera.WorldToViewportPoint(Target.position);
			_t = guiCamera.ViewportToWorldPoint(_t);
			float _2 = _t.y;
			Vector3 _4 = trans.position;
			_4.y = _2;
			trans.position = _4;
		}
	}

	/// <summary>
	/// anim is a coroutine, so it must be started with StartCoroutine. Calling it again replaces
	/// Target.
	/// </summary>
	public virtual IEnumerator anim(Transform x)
	{
		sourceA.GetComponent<AudioSource>().clip = AlarmSource;
		sourceA.GetComponent<AudioSource>().Play();
		Target = x;
		obliczaj = true;
		yield return new WaitForSeconds(0.6f);
		if(OrgSkr.Podstrona == 4)
			spr1.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		spr1.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		if(OrgSkr.Podstrona == 4)
			spr1.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		spr1.SetActive(false);
		yield return new WaitForSeconds(0.1f);
		gameObject.SetActive(false);
		obliczaj = false;
	}
}
