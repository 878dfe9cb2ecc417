/*
 * Particle size follows Lerp(0.8, 0.2, scala), with scala growing 0.1 per second; emission stops
 * after 10 seconds and the object is destroyed 5 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dym : MonoBehaviour {
	
	public ParticleSystem myPartikle;
	public float scala;
	IEnumerator Start () {
		myPartikle.startSize = 0.5f;
		yield return new WaitForSeconds (10);
		myPartikle.emissionRate = 0;
		yield return new WaitForSeconds(5);
		Destroy(gameObject);
	}
	
	void Update () {
		scala += 0.1f*Time.deltaTime;
		myPartikle.startSize = Mathf.Lerp(0.8f,0.2f,scala);
	}
}
