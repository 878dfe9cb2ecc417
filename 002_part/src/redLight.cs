/*
 * Pulses a tk2dSprite's alpha between 0 and 1 at 3 units per second, pausing about 0.2 s at each
 * end. Update starts a new Move coroutine every frame. The b and c flags let only one copy wait at
 * the top or bottom, while the other copies just step the fade. At each low point, the object
 * named "RedS" plays SAlarm through Asource1.
 */
using UnityEngine;
using System.Collections;

public class redLight : MonoBehaviour {
	
	public tk2dSprite spr;
	public float skala;
	public bool wGore, wDol;
	public AudioClip SAlarm;
	public GameObject Asource1;
	public bool b,c;
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		StartCoroutine(Move());
	}
	
	public virtual IEnumerator Move(){
		
		if(skala >= 1 && b == false){
			b = true;
			yield return new WaitForSeconds(0.2f);
			b = false;
			wGore = true;
		}
		else if(skala <= 0 && c == false){
			c = true;
			yield return new WaitForSeconds(0.1f);

			if(this.name == "RedS"){
			Asource1.GetComponent<AudioSource>().clip = SAlarm;
			    Asource1.GetComponent<AudioSource>().pitch = 1;
			    Asource1.GetComponent<AudioSource>().Play();
			}

			yield return new WaitForSeconds(0.1f);
			c = false;
			wGore = false;
			}

		if(wGore == false && skala < 1)
				skala += 3 * Time.deltaTime;
			else if(wGore == true && skala > 0)
				skala -= 3 * Time.deltaTime;
		
		var test = Mathf.Lerp(0f, 1, skala);
		
		Color t = spr.color;
		t.a = test;
		spr.color = t;
	}
}
