/*
 * Empty MonoBehaviour: its constructor, Start and Update do no work.
 */
using UnityEngine;

[System.Serializable]
public class Kolizje : MonoBehaviour {

	public Kolizje () {
	}
	
	public void Start () {
		
	}
	
	public void Update () {}
}  
