using System;
using UnityEngine;

[Serializable]
public class ufoKol : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}

	/// <summary>
	/// &amp;&amp; binds tighter than ||, so this accepts layer 8 or layer 17; the != 16 test never
	/// changes the result.
	/// </summary>
	public virtual void OnTriggerEnter (Collider other) {
		if(other.gameObject.layer == 8 && other.gameObject.layer != 16 || other.gameObject.layer == 17){
			// Scraps are only collected while Org is not resetting.
			if(Org.Reset == false){
				other.gameObject.SetActive(false);
				Org.SpmSkrawki();
				Org.pozSkr = other.gameObject.transform.position;
			}
		}
	}
}
