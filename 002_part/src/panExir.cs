/*
 * Slides the card panel in from local y 800 to 44.72 over half a second, and out again over 0.4
 * seconds. The tweens run without regard to time scale.
 */
using Boo.Lang;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class panExir : MonoBehaviour
{
	public GameObject karta;
	public bool wysun;
	public bool test;
	public bool test2;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void WysIn()
	{
		var wys = 800;
		var tempLocation = karta.transform.localPosition;
		float temp;
		tempLocation.y = (temp = wys);
		karta.transform.localPosition = (tempLocation = tempLocation);
		iTween.MoveTo(karta, new Hash { { "y", 44.7160197f }, { "time", 0.5f }, { "islocal", true }, { "easetype", "easeOutQuad" }, { "ignoretimescale", true } });
		wysun = true;
	}

	public virtual IEnumerator WysOut()
	{
		iTween.MoveTo(karta, new Hash { { "y", 800 }, { "time", 0.4f }, { "islocal", true }, { "easetype", "easeInOutQuad" }, { "ignoretimescale", true } });
		wysun = false;
		// The wait matches the tween time, so the panel object is switched off just as the card
		// reaches y 800.
		yield return new WaitForSeconds(0.4f);
		iTween.Stop(karta);
		this.gameObject.SetActive(false);
	}
}
