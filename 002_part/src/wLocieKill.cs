/*
 * Launches this body once at the player and damages what it hits while in flight. Update starts
 * Move2 every frame. Only the first run that sees wLocie true and Power false acts: it applies an
 * impulse of 10 toward Org.PozYou, raised by a random y between -0.21 and 0.91. It clears wLocie
 * 0.6 s later. Power stays true, so there is no second launch.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class wLocieKill : MonoBehaviour {

	public bool wLocie;
	public bool Power;


	public virtual void Start() {
	}

	public virtual void Update() {
		// A new coroutine starts every frame. Runs whose condition is false end at once.
		StartCoroutine(Move2());
	}

	public virtual IEnumerator Move2() {
		bool prawda = true;
		if (wLocie == prawda && !Power) {
			Power = true;
			Vector3 pozRand = new Vector3(Org.PozYou.x,
				                  Org.PozYou.y + Random.Range(-0.21f, 0.91f), Org.PozYou.z);
			Vector3 kierunek = (pozRand - transform.position);
						 // Normalizing keeps the impulse at 10 whatever the distance.
						 kierunek = kierunek.normalized;
			// AddForce takes the world direction in world space, so the impulse direction
			// does not depend on this body's rotation.
			GetComponent<Rigidbody>().AddForce(kierunek * (float) 10,ForceMode.Impulse);
			yield return new WaitForSeconds(0.6f);
			wLocie = false;
		}
	}

	public virtual void OnCollisionEnter(Collision other) {
		bool prawda = true;
		// Hitting a layer-13 object ends the flight. That object gets "Dostalem" with this object
		// as its argument, and this object also receives "Dostalem".
		if (other.gameObject.layer == 13 && wLocie == prawda) {
			wLocie = false;
			other.gameObject.SendMessage("Dostalem", gameObject);

			if (gameObject != null) {
				gameObject.SendMessage("Dostalem");
			}
		} else if (
			(
				(
					!(other.gameObject.layer == 19 && wLocie == prawda)
					|| other.gameObject.GetComponent<Rigidbody>() == null
				) && !(other.gameObject.layer == 16 && wLocie == prawda))) {
		} else {
			// Reached only while wLocie is true, for a layer-19 object with a Rigidbody or for any
			// layer-16 object.
			other.gameObject.SendMessage("Dostalem");
		}
	}

}
