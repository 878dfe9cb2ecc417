/*
 * Component whose Start, Update and Dostalem bodies are all empty.
 */
using UnityEngine;

[System.Serializable]
public class eKil : MonoBehaviour {
	
	void Start () {

	}
	
	void Update () {
	}
	
	public void Dostalem () {

	}//function
}
