/*
 * Hides its own GameObject at Start when storeS has kliknietyYoutube set.
 */
using System;
using UnityEngine;

[Serializable]
public class youtubeKont : MonoBehaviour
{
	public Store storeS;

	public virtual void Start()
	{
		if (storeS.kliknietyYoutube && base.gameObject.activeSelf)
		{
			base.gameObject.SetActive(false);
		}
	}

	public virtual void Update()
	{
	}
}
