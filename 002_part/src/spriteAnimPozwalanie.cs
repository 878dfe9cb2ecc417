/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class spriteAnimPozwalanie : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}
}
