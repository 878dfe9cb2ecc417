/*
 * Each public method sets this transform's local z Euler angle to a fixed value and leaves x and y
 * as they are. The values are -140, -90, -45, 45 and 0. Cztery, which sets 0, also starts
 * skrMisje's Wylacz coroutine.
 */
using UnityEngine;

[System.Serializable]
public class wyrowanie : MonoBehaviour {

	public tabelkaBtnn skrMisje;


	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void Zero() {
		// A single angle cannot be set in place, so the vector is copied, changed and written
		// back.
		Vector3 katy = transform.localEulerAngles;
		katy.z = -140;
		transform.localEulerAngles = katy;
	}

	public virtual void Jeden() {
		Vector3 katy = transform.localEulerAngles;
		katy.z = -90;
		transform.localEulerAngles = katy;
	}

	public virtual void Dwa() {
		Vector3 katy = transform.localEulerAngles;
		katy.z = -45;
		transform.localEulerAngles = katy;
	}

	public virtual void Trzy() {
		Vector3 katy = transform.localEulerAngles;
		katy.z = 45;
		transform.localEulerAngles = katy;
	}

	public virtual void Cztery() {
		Vector3 katy = transform.localEulerAngles;
		katy.z = 0;
		transform.localEulerAngles = katy;
		// The coroutine runs on this object, so it stops if this object is disabled or destroyed.
		StartCoroutine(skrMisje.Wylacz());
	}

}
