/*
 * Turret that turns a barrel toward the direction between two points and fires projectiles.
 * Obracaj gets the angle from ObliczKat, eases the barrel's z rotation toward it and starts
 * Strzelaj, which fires Strzal after sped seconds. Strzal spends a round and creates projectiles
 * until ten are stored, then reuses them in turn. With no rounds left, it defers to ufoSkr if
 * Przekzuj is set. Rounds start at 200, or 600 with ExtraUfo.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dzialkoTest : MonoBehaviour {
	public Transform Lufa;
	public Transform LudaCel;
	public float kat;
	public bool Fire;
	public GameObject Pocisk;
	public float sped = 0.3f;
	public AudioClip SoundLas;
	public Transform Kont;
	public bool Pelny;
	public GameObject[] PoolStrzaly;
	public PociskUfo[] PoolSkr;
	public int Id;
	public int Idd;
	public int Naboje = 200;
	public ufoMobileKont ufoSkr;
	public GameObject FireG;
	void Start () {
		PoolStrzaly = new GameObject[10];
		PoolSkr = new PociskUfo[10];
		FireG.SetActive(false);
		if (Org.instance.ExtraUfo == false) {
			Naboje = 200;
		} else {
			Naboje = 600;		
		}//if
	}
	
	void Update () {
	}
	
	public void On_Swipe (Gesture gesture) {
	}
	
	public void On_TouchStart (Gesture gesture) {
	}

	public void Obracaj (Vector2 vec1, Vector2 vec2) {
		ObliczKat (vec1,vec2);
		Lufa.transform.localEulerAngles = Vector3.Lerp (Lufa.transform.localEulerAngles,new Vector3(Lufa.transform.localEulerAngles.x,Lufa.transform.localEulerAngles.y,kat),20 * Time.deltaTime);
		StartCoroutine(Strzelaj());
	}//function
	
	public IEnumerator Strzelaj () {
		// The Fire flag drops calls made while a shot is pending, so frequent Obracaj calls still
		// fire at most once per sped seconds.
		if (Fire == false) {
			Fire = true;
			yield return new WaitForSeconds (sped);
			StartCoroutine(Strzal() );
			Fire = false;
		}//if

	}//function
	
	public IEnumerator Strzal () {
		FireG.SetActive(true);
		if (Naboje > 0) {
			Naboje -= 1;
			Org.SoundPokol (SoundLas);
			if (Pelny == false) {
				GameObject newPocisk = (Instantiate(Pocisk, LudaCel.position,Lufa.rotation) as GameObject);
				newPocisk.transform.parent = Kont;
				if (Id < 10) {
					PoolStrzaly[Id] = newPocisk;
					PoolSkr[Id] = (newPocisk.GetComponent(typeof(PociskUfo)) as PociskUfo);
					Id += 1;
				} else {
					Pelny = true;
				}//if
			}//if
			if (Pelny == true) {
				// The index advances before use, wrapping from 9 back to 0.
				if (Idd < 9) {Idd += 1;} else {Idd = 0;}
				PoolStrzaly[Idd].SetActive(true);
				PoolStrzaly[Idd].transform.position = LudaCel.position;
				PoolStrzaly[Idd].transform.rotation = Lufa.rotation;
				StartCoroutine(PoolSkr[Idd].Odliczaj());
			}//if
		} else if (ufoSkr.Przekzuj == true) {
			StartCoroutine(ufoSkr.SpamujYou());		
		}//if
		yield return null;
		FireG.SetActive(false);
		
	}//function
	
	public void ObliczKat (Vector2 pos1, Vector2 pos2) {
		
                Vector2 dir = pos2 - pos1;
                Vector2 forward = new Vector2(1, 0);
 
                float ang = Vector2.Angle(dir, forward);
 
                Vector3 crs = Vector3.Cross(dir, forward);
                // crs.z equals -dir.y, so downward directions map past 180: for example, dir
                // (0,-1) gives 90, which becomes 270.
                if (crs.z > 0) ang = 360 - ang;
                               kat = ang;
	}//function
}
