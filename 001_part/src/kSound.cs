/*
 * Plays Dzwiek on SSource with a random pitch between 0.83 and 1.23 when the object collides.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kSound : MonoBehaviour {

	public GameObject SSource;
	
	public AudioClip Dzwiek;
	public bool Byl;

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnCollisionEnter(Collision other){
		// Byl blocks new sounds for 0.45 s after each one, so a burst of contacts produces a
		// single sound.
		if(!Byl){
			Byl = true;
			
			StartCoroutine(poczekaj());
		
			SSource.GetComponent<AudioSource>().clip = Dzwiek;
			SSource.GetComponent<AudioSource>().pitch = Random.Range(0.83f , 1.23f);
			SSource.GetComponent<AudioSource>().Play();
		}
	}
	
	public virtual IEnumerator poczekaj(){
		yield return new WaitForSeconds(0.45f);
		Byl = false;
	}
}
