/*
 * Shakes this object with iTween at three strengths and recentres it afterwards. Shake2 and Shake3
 * set szaking and clear it after 0.7 or 2 seconds; while that flag is up, popraw skips its elastic
 * return to the local origin. iTween calls ProstY on each update of Shake1 and Shake3, which pins
 * local y and z to zero so the shake stays horizontal. On completion it calls NaKoniec, which
 * zeroes the whole local position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kontenerKam : MonoBehaviour {
	
	public bool szaking;
	public bool poprawiam;
	public Transform trans;
	
	
	public kontenerKam () {
		
	}
	
	public void Start () {
		trans = gameObject.transform;
	}
	
	public void Update () {
		
	}
	
	public void popraw () {
		poprawiam = true;
		
		if (!szaking) {
			// x and y go back to 0 over one second; z is left as it is.
			iTween.MoveTo(gameObject, new Hashtable { {"x", 0}, {"y", 0}, {"time", 1}, {"islocal", true}, {"easetype", "easeOutElastic"} });
		}
	}
	
	public void Shake1 () {
		iTween.ShakePosition(gameObject, new Hashtable { {"x", 0.01f}, {"y", 0.01f}, {"islocal", true}, {"time", 0.4f}, {"easetype", "easeInQuad"}, {"oncomplete", "NaKoniec"}, {"onupdate", "ProstY"} });
	}
	
	public void Shake2 () {
		szaking = true;
		
		iTween.ShakePosition(gameObject, new Hashtable { {"x", 0.02f}, {"y", 0.02f}, {"z", 0.02f}, {"islocal", true}, {"time", 1}, {"easetype", "easeInQuad"}, {"oncomplete", "NaKoniec"} });
		
		StartCoroutine(kurt1());
	}
	
	public void Shake3 () {
		szaking = true;
		
		// Shake3 moves only along local x, by up to 0.15.
		iTween.ShakePosition(gameObject, new Hashtable { {"amount", new Vector3(0.15f, 0, 0)}, {"islocal", true}, {"time", 2}, {"orienttopath", true}, {"onupdate", "ProstY"}, {"oncomplete", "NaKoniec"} });
		
		StartCoroutine(kurt2());
	}
	
	public IEnumerator kurt1 () {
	
		yield return new WaitForSeconds (0.7f);
		
		szaking = false;
	}
	
	public IEnumerator kurt2 () {
		yield return new WaitForSeconds (2);
		
		szaking = false;
	}
	
	public void ProstY () {
		int a = 0;
		Vector3 pzc = trans.localPosition;
		pzc.y = a;
		trans.localPosition = pzc;
		
		int d = 0;
		Vector3 pzc2 = trans.localPosition;
		pzc2.z = d;
		trans.localPosition = pzc2;
	}
	
	public void NaKoniec () {
		int a = 0;
		Vector3 pzc = trans.localPosition;
		pzc.y = a;
		trans.localPosition = pzc;
		
		int d = 0;
		Vector3 pzc2 = trans.localPosition;
		pzc2.x = d;
		trans.localPosition = pzc2;
		
		int b = 0;
		Vector3 pzc3 = trans.localPosition;
		pzc3.z = b;
		trans.localPosition = pzc3;
	}
}
