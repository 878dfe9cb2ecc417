/*
 * Plays the opening of a safe using four audio sources taken from Org. Boom plays the opening
 * sound. Otwarty2 plays the blast, spawns particles, then activates the coins and sets each one
 * moving 0.05 s after the previous one.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class sejf_kasyno : MonoBehaviour {

	public GameObject[] Monetki;
	public moneta4[] MonetkiSkr;
	public AudioSource[] audioS;
	public AudioClip wyciagnieMonA;
	public AudioClip Otwieranie;
	public AudioClip Wybuch;
	public GameObject partikle;
	
	public virtual void Awake() {
	// Overwrites the first four entries, so audioS needs at least four entries in the Inspector.
	audioS[0] = Org.Asource1;
	audioS[1] = Org.Asource2;
	audioS[2] = Org.Asource3;
	audioS[3] = Org.Asource4;
	}
	
	public virtual void Update() {
	}
	
	public virtual void Otwarty() {
	
	}
	
	public virtual IEnumerator Otwarty2() {
	// Boom uses the same fourth source, so either call replaces the clip the other one started.
	audioS[3].clip = Wybuch;
	audioS[3].pitch = 1;
	audioS[3].Play();
	
	 // Particles appear 2 units lower on z than the safe.
	 Instantiate (partikle, new Vector3 (transform.position.x, transform.position.y , transform.position.z - 2), transform.rotation);
	 yield return new WaitForSeconds(0.2f);
	
	// All coins appear at once, but they are released one at a time below.
	for (var x = 0; x <= Monetki.Length-1; x++) Monetki[x].SetActive(true);
	
	for (var x = 0; x <= Monetki.Length-1; x++) {
		MonetkiSkr[x].dawaj = true;	
		MonetkiSkr[x].blok = false;	
		MonetkiSkr[x].a = false;
		
		MonetkiSkr[x].speedo =  20;
		MonetkiSkr[x].skala1 = 0;
	 	MonetkiSkr[x].speed2 = 10;
	 	
		// Staggers the release. For example, 10 coins take about 0.5 s to all start.
		yield return new WaitForSeconds(0.05f);
	}
	}
	
	public virtual void Boom() {
	audioS[3].clip = Otwieranie;
	audioS[3].pitch = 1;
	audioS[3].Play();
	
	}
}
