/*
 * Re-activates every object in kolcki whenever the shared Org.Reset flag is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class resetCheck : MonoBehaviour
{
	
	public GameObject[] kolcki;
	public bool reset;

	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		StartCoroutine (Resetowanie ());
	}
	
	public virtual IEnumerator Resetowanie ()
	{
		if (reset == false && Org.Reset) {
			// Update starts this every frame, so the flag stops repeat activations for 0.5 s.
			reset = true;
			for (int i = 0; i <= kolcki.Length - 1; i++) {
				kolcki [i].SetActive (true);
			}
			yield return new WaitForSeconds (0.5f);
			reset = false;
		}
	
	}
}
