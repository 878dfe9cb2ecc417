/*
 * Rolls a ball by device tilt and spawns a bomb once it has come to rest. Each frame, the
 * accelerometer x value times 6 is applied as sideways acceleration. When the speed drops below
 * 0.02, Boom waits 2 seconds and spawns Bomba if the ball is still that slow. Collisions bounce
 * the ball away from the contact point only while its own collider is disabled.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class kulka : MonoBehaviour {
	public float forceToAdd = 4;
	public float xAccel;
	public float sila;
	public GameObject KulkaObj;
	public Rigidbody Velocity;
	public bool boom = false;
	public GameObject Bomba;
	public int kol = 0;
	
	public void Start() {
		Velocity = gameObject.GetComponent<Rigidbody>();
	}
	
	public void Update() {
		xAccel = Input.acceleration.x;
		sila = xAccel * 6;
		GetComponent<Rigidbody>().AddForce(new Vector3(sila, 0, 0), ForceMode.Acceleration);
		
		if (Velocity.velocity.magnitude < 0.02f) {
			StartCoroutine(Boom());
		}
	}
	
	public IEnumerator Boom() {
		// boom is set here and never cleared, so at most one Boom wait runs and at most one bomb
		// spawns.
		if (boom == false) {
			boom = true;
			
			yield return new WaitForSeconds(2);
			if (Velocity.velocity.magnitude < 0.02f) {
				Instantiate(Bomba, transform.position, transform.rotation);
			}
			
			
		}
	}
	
	public void OnCollisionEnter (Collision other) {
		Vector3 contactPoint;
		Vector3 forceVector;
		if (GetComponent<Collider>().enabled == false) {
			if (other.gameObject.layer == 19 && GetComponent<Collider>().enabled == false || other.gameObject.layer == 8) {
				kol++;
				contactPoint = other.contacts[0].point - transform.position;
				// The impulse points from the contact toward the ball's centre, with size
				// forceToAdd; layer 31 contacts push twice as hard.
				forceVector = (transform.position - other.contacts[0].point).normalized * forceToAdd;
				GetComponent<Rigidbody>().AddForceAtPosition(forceVector, contactPoint, ForceMode.Impulse);
			}
			
			
			else if (other.gameObject.layer == 31) {
				contactPoint = other.contacts[0].point - transform.position;
				forceVector = (transform.position - other.contacts[0].point).normalized * (forceToAdd*2);
				GetComponent<Rigidbody>().AddForceAtPosition(forceVector, contactPoint, ForceMode.Impulse);
			}
			
			KulkaObj.GetComponent<Animation>().Play();
		}
	}
}
