/*
 * Holds the player in place briefly when it touches this object. A layer-13 object that enters
 * while hold is false loses its velocity. If Org.instance.YouSkr exists, the object is also pinned
 * at its entry position each frame by Petla, PradP2 is called and Nurek is hidden. After 1.5 s the
 * pin is released and Duszek's x is set to 0. A layer-19 object is sent "Dostalem" instead.
 * Poczekaj keeps hold set for 1 s to block repeats.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class wodorost : MonoBehaviour {

	public bool hold;
	public Vector3 poz;
	public Transform zlap;
	public bool zlapany;


	public virtual void Start() {
	}

	public virtual void Update() {
	}

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the wait below does not block
	/// the frame.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider other) {
		if (other.gameObject.layer == 13 && (!hold)) {
			if (Org.instance.YouSkr != null) {
				zlap   = other.gameObject.transform;
				poz    = zlap.position;
				zlapany = true;
				StartCoroutine(Petla());
				          Org.instance.YouSkr.PradP2();
				   Org.instance.YouSkr.Nurek.SetActive(false);
			}
			// This runs even when YouSkr is null, in which case the object is stopped but not
			// pinned.
			other.gameObject.GetComponent<Rigidbody>().velocity = Vector3.zero;
			StartCoroutine(Poczekaj());
			yield return new WaitForSeconds(1.5f);
			zlapany = false;
			Vector3 pozDuszka = Org.instance.Duszek.transform.position;
			pozDuszka.x = 0;
			Org.instance.Duszek.transform.position = pozDuszka;
		} else if (other.gameObject.layer == 19 && (!hold)) {
			StartCoroutine(Poczekaj());
			other.gameObject.SendMessage("Dostalem");
		}
	}

	public virtual IEnumerator Petla() {
		bool prawda = true;
		// The loop ends when zlapany is cleared after 1.5 s or when the held object is destroyed.
		while (zlapany == prawda && zlap != null) {
			zlap.position = poz;
			yield return null;
		}
	}

	public virtual IEnumerator Poczekaj() {
		hold = true;
		yield return new WaitForSeconds(1f);
		hold = false;
	}

}
