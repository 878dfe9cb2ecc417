/*
 * Hides its object at startup when storeS has KliknietyFacebook set; otherwise it stays as placed.
 */
using System;
using UnityEngine;

[Serializable]
public class FaceLikeKont : MonoBehaviour
{
    public Store storeS;

	public FaceLikeKont() : base()
    {
	}

	public virtual void Start()
    {
		if (this.storeS.KliknietyFacebook && gameObject.activeSelf == true)
        {
			this.gameObject.SetActive(false);
        }


    }

	public virtual void Update()
    {
	}
}
