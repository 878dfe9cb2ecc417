/*
 * Destroys its game object time seconds after Start; the constructor sets the default of 2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kill : MonoBehaviour {
	
	public float time;
	
	public kill () {
		time = 2;
	}
	
	public IEnumerator Start () {
		
		yield return new WaitForSeconds (time);
		Destroy(this.gameObject);
	}
	
	public void Update () {
		
	}
}
