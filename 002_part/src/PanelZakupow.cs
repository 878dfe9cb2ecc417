/*
 * Slides a purchase card panel in and out with iTween and shows one of four purchase options.
 * WysIn snaps the card above the view and tweens it down without regard to time scale. WysOut
 * tweens the card back up and then deactivates the whole panel object.
 */
using Boo.Lang;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class PanelZakupow : MonoBehaviour
{
	public GameObject karta;
	public bool wysun;
	public bool test;
	public bool test2;
	public int zakupNr;
	public GameObject ZakupSmall_1;
	public GameObject ZakupLarge_2;
	public GameObject ZakupMega_3;
	public GameObject ZakupRemove_4;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// The card is first set to local y 800, so the slide always starts from the same point. An id
	/// from 1 to 4 activates the matching option and hides the other three; any other id leaves all
	/// four as they were.
	/// </summary>
	public virtual void WysIn(int id)
	{
		var wys = 800;
		var tempLocation = karta.transform.localPosition;
		float temp;
		tempLocation.y = (temp = wys);
		karta.transform.localPosition = (tempLocation = tempLocation);
		iTween.MoveTo(karta, new Hash { { "y", 44.7160197f }, { "time", 0.5f }, { "islocal", true }, { "easetype", "easeOutQuad" }, { "ignoretimescale", true } });
		wysun = true;
		if (id == 1)
		{
			ZakupSmall_1.SetActive(true);
			ZakupLarge_2.SetActive(false);
			ZakupMega_3.SetActive(false);
			ZakupRemove_4.SetActive(false);
		}
		else if (id == 2)
		{
			ZakupSmall_1.SetActive(false);
			ZakupLarge_2.SetActive(true);
			ZakupMega_3.SetActive(false);
			ZakupRemove_4.SetActive(false);
		}
		else if (id == 3)
		{
			ZakupSmall_1.SetActive(false);
			ZakupLarge_2.SetActive(false);
			ZakupMega_3.SetActive(true);
			ZakupRemove_4.SetActive(false);
		}
		else if (id == 4)
		{
			ZakupSmall_1.SetActive(false);
			ZakupLarge_2.SetActive(false);
			ZakupMega_3.SetActive(false);
			ZakupRemove_4.SetActive(true);
		}
	}

	public virtual IEnumerator WysOut()
	{
		iTween.MoveTo(karta, new Hash { { "y", 800 }, { "time", 0.4f }, { "islocal", true }, { "easetype", "easeInOutQuad" }, { "ignoretimescale", true } });
		wysun = false;
		// The wait matches the 0.4 second tween, so the panel is switched off once the card is
		// back at y 800.
		yield return new WaitForSeconds(0.4f);
		iTween.Stop(karta);
		this.gameObject.SetActive(false);
	}
}
