/*
 * Each frame keeps this object's x and z but pins its y to skr.PozYKoniec.
 */
using UnityEngine;

[System.Serializable]
public class sledzik : MonoBehaviour {
	
	public Org skr;
	public Transform trans;
	
	void Start () {
		trans = gameObject.transform;
	}
	
	void Update () {
		Vector3 poz = trans.position;
		poz.y = skr.PozYKoniec;
		trans.position = poz;
	}
}
