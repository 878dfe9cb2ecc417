/*
 * When a layer-13 object enters, activates Kasownik if it is inactive. Otherwise a layer-19 object
 * that has a Rigidbody is sent "Dostalem".
 */
using UnityEngine;

[System.Serializable]
public class Wykrywacz : MonoBehaviour {

	public GameObject Kasownik;


	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void OnTriggerEnter(Collider other) {

		if (other.gameObject.layer == 13 && (!Kasownik.activeSelf)) {
			Kasownik.SetActive(true);
		} else if (other.gameObject.layer == 19 && other.gameObject.GetComponent<Rigidbody>() != null) {
			other.gameObject.SendMessage("Dostalem");
		}
	}
	
}
