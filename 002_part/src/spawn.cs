/*
 * A trigger touched by a Player-tagged collider becomes Organizer.SpawnPosition.
 */
using UnityEngine;

[System.Serializable]
public class spawn : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.tag == "Player")
			Organizer.SpawnPosition = transform;
	}
}
