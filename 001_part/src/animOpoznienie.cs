using UnityEngine;
using System.Collections;

[System.Serializable]
public class animOpoznienie : MonoBehaviour {
	public float time = .2f;
	public tk2dAnimatedSprite animacjaaa;
	// Use this for initialization
	public virtual IEnumerator  Start (  )
	{
		// This overrides the inspector value with a random delay of 0.01 to 1.93 seconds, so
		// instances start out of step.
		time = Random.Range (.01f, 1.93f);
		yield return new WaitForSeconds(time); 
		animacjaaa.Play();
	}

	// Update is called once per frame
	public virtual void  Update (  )
	{
	}}
