/*
 * Each frame pins this object's y to that of skr.DomyZestaw1[skr.Dom_Old1[1]], keeping x and z.
 */
using UnityEngine;

[System.Serializable]
public class sledzik2 : MonoBehaviour {
	
	public Org skr;
	public Transform trans;
	
	void Start () {
		trans = gameObject.transform;
	}
	
	void Update () {
		Vector3 poz = trans.position;
		poz.y = skr.DomyZestaw1[skr.Dom_Old1[1]].transform.position.y;
		trans.position = poz;
	}
}
