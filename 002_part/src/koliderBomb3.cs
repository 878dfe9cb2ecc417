/*
 * Acts as a blast trigger. Layer 8 and 17 objects are deactivated and Org's scraps effect runs,
 * while active layer 16 and 19 objects with a rigidbody get a Dostalem message.
 */
using UnityEngine;

[System.Serializable]
public class koliderBomb3 : MonoBehaviour {
	public koliderBomb3 () {
	}
	
	public void OnTriggerEnter (Collider other) {
		bool a = true;
		if(other.gameObject.layer == 8 || other.gameObject.layer == 17){
			other.gameObject.SetActive(false);
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
		}
		else if (other.gameObject.layer == 16 || other.gameObject.layer == 19) {
			if(other.gameObject.activeSelf == a && other.gameObject.GetComponent<Rigidbody>() != null){
				other.gameObject.SendMessage("Dostalem");
			}
		}
	}
	
	public void Dostalem () {
		print("bobmaDst");
	}
}
