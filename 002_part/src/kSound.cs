/*
 * Plays Dzwiek through SSource on collision, at a random pitch between 0.83 and 1.23. Byl blocks
 * further plays until poczekaj clears it 0.45 seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kSound : MonoBehaviour {
	public GameObject SSource;
	public AudioClip Dzwiek;
	public bool Byl;
	
	public kSound () {
		
	}
	
	public void Start () {
		
	}
	
	public void Update () {
		
	}
	
	public void OnCollisionEnter (Collision other) {
		if (Byl == false) {
			Byl = true;
			StartCoroutine(poczekaj());
			
			SSource.GetComponent<AudioSource>().clip = Dzwiek;
			SSource.GetComponent<AudioSource>().pitch = Random.Range(0.83f, 1.23f);
			SSource.GetComponent<AudioSource>().Play();
		}
	}
	
	public IEnumerator poczekaj () {
		yield return new WaitForSeconds (0.45f);
		Byl = false;
	}
}
