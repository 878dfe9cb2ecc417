/*
 * Tints this object's renderer material green once at Start.
 */
using UnityEngine;

[System.Serializable]
public class kolorT : MonoBehaviour {
	public kolorT () {
	}
	
	public void Start() {
		GetComponent<Renderer>().material.color = Color.green;
	}
	
	public void Update() {
	}
}
