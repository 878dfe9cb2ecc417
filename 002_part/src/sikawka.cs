using UnityEngine;

[System.Serializable]
public class sikawka : MonoBehaviour {

	// Use this for initialization
	public virtual void Start() {
	
	}
	
	// Update is called once per frame
	public virtual void Update() {
	}
	
	public virtual void OnParticleCollision(GameObject other) {
		// The fire object must have a method named Dostalem, which SendMessage calls by name. Only
		// objects tagged "Ogien" are affected.
		if (other.gameObject.tag == "Ogien") other.gameObject.SendMessage ("Dostalem");
	}
}
