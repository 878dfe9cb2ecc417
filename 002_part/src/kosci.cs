/*
 * Empty MonoBehaviour: its constructor, Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class kosci : MonoBehaviour {

	public kosci () {
	}
	
	public void Start () {
		
	}
	
	public void Update () {
	}
}
