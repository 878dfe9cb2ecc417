/*
 * Deactivates its own object at start when storeS reports KliknietyFacebook as set, so the object
 * stays visible only while that flag is false.
 */
using System;
using UnityEngine;

[Serializable]
public class FaceLikeKont : MonoBehaviour
{
	public Store storeS;

	public FaceLikeKont()
	{
	}

	public virtual void Start()
	{
		bool flag = true;
		if ((bool)storeS.KliknietyFacebook == flag && (bool)gameObject.activeSelf == flag) gameObject.SetActive(false);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
