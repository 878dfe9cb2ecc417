/*
 * On a Player-tagged collision while its rigidbody moves faster than 0.8, this object breaks once:
 * obiekt1 and obiekt2 are unparented and each gets its own Rigidbody.
 */
using UnityEngine;

[System.Serializable]
public class stol : MonoBehaviour {
	
	public bool rozwalony;
	public GameObject obiekt1;
	public GameObject obiekt2;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnCollisionEnter (Collision other) {
		if (other.gameObject.tag == "Player")
		{
			if (gameObject.GetComponent<Rigidbody>().velocity.magnitude > 0.8f && !rozwalony)
			{
				rozwalony = true;
				obiekt1.transform.parent = null;
				obiekt2.transform.parent = null;
				obiekt1.AddComponent(typeof(Rigidbody));
				obiekt2.AddComponent(typeof(Rigidbody));
			}
		}
	}
}
