using System;
using UnityEngine;

/// <summary>
/// Hides this object at startup once the Twitter button has already been clicked in the store.
/// </summary>
[Serializable]
public class TwiterKont : MonoBehaviour
{
	public Store storeS;
	// Use this for initialization
	public virtual void Start ()
	{
		var prawda = true;
		if(storeS.KliknietyTwiter == prawda && gameObject.activeSelf == prawda){
			gameObject.SetActive(false);
		}

	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
}
