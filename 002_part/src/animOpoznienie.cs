using UnityEngine;
using System.Collections;

public class animOpoznienie : MonoBehaviour {

public float time = 0.2f;
public tk2dAnimatedSprite animacjaaa;

	// Use this for initialization
	public virtual IEnumerator Start () {
		// A random start delay between 0.01 and 1.93 s keeps copies of the same sprite out of
		// sync.
		time = Random.Range(0.01f, 1.93f);
		yield return new WaitForSeconds(time);
		animacjaaa.Play();
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
