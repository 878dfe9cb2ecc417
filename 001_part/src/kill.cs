using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class kill : MonoBehaviour {

	public float time = 2f;


	// Use this for initialization
	public virtual IEnumerator Start () {
		// Start runs as a coroutine, so the object lives for time seconds (2 by default) before
		// destruction; scaled time applies.
		yield return new WaitForSeconds(time);
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
}
