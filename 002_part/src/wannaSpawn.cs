/*
 * Spawns obiektSpam and later reuses it. The first Reset, when obiket is null and nowyZrob is
 * false, creates it at this transform and records its local pose. Wylacz hides a non-kinematic
 * object and sets nowyZrob; the next Reset then shows it again here with a random x and zero
 * velocity. A kinematic object is forgotten instead, so the next Reset creates a new one.
 */
using UnityEngine;

[System.Serializable]
public class wannaSpawn : MonoBehaviour {

	public  GameObject obiket;
	public  GameObject obiektSpam;
	public  Vector3    pozPoczatek;
	public  Vector3    pozRot;
	public  bool       nowyZrob;


	public virtual void Start() {
	}

	public virtual void Update() {
	}

	public virtual void Reset() {
		bool prawda = true;

		if (obiket == null && !nowyZrob) {
			obiket      = GameObject.Instantiate(obiektSpam, transform.position, transform.rotation);
			pozPoczatek = obiket.transform.localPosition;
			pozRot      = obiket.transform.localEulerAngles;
		} else if (obiket != null && (nowyZrob == prawda && obiket.GetComponent<Rigidbody>() && ! obiket.GetComponent<Rigidbody>().isKinematic)) {
			obiket.SetActive(true);
			nowyZrob = false;
			obiket.transform.position = transform.position;
			float   losX    = Random.Range(-1.3f, 0.9f);
			Vector3 pozycja = obiket.transform.position;
			// x is set to an absolute world value between -1.3 and 0.9, not an offset from the
			// spawner.
			pozycja.x = losX;
			obiket.transform.position = pozycja;
			obiket.transform.rotation              = transform.rotation;
			// Both velocities are zeroed so no motion carries over from before the object was
			// hidden.
			obiket.GetComponent<Rigidbody>().velocity         = Vector3.zero;
			obiket.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
		}
	}

	public virtual void Wylacz() {
		bool prawda = true;

		if (obiket != null) {
			// obiket must have a Rigidbody here, since its isKinematic is read without a check.
			if (!obiket.GetComponent<Rigidbody>().isKinematic) {
				obiket.SetActive(false);
				nowyZrob = true;
			} else if (obiket.GetComponent<Rigidbody>().isKinematic == prawda) {
				obiket   = null;
				nowyZrob = false;
			}
		}
	}

}
