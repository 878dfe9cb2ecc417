/*
 * Tilt-steered physics body. Each frame the device's x acceleration, multiplied by 6, pushes the
 * Rigidbody sideways. If the body stays nearly still it spawns Bomba, and collisions add bounce
 * impulses and play KulkaObj's animation.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kulka : MonoBehaviour {

	public float forceToAdd = 4;
	public float xAccel;
	public float sila;
	
	public GameObject KulkaObj;
	public Rigidbody Velocity;
	
	public bool boom;
	public GameObject Bomba;
	
	public int kol;
	
	// Use this for initialization
	public virtual void Start () {
		Velocity = gameObject.GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	public virtual void Update () {
		xAccel = Input.acceleration.x;
		sila= xAccel*6;
		gameObject.GetComponent<Rigidbody>().AddForce(new Vector3(sila,0,0),ForceMode.Acceleration);
		
		// Boom is started on every frame the body is slow, but the boom flag means only the first
		// call waits. After 2 s, Bomba spawns only if the speed is still under 0.02.
		if(Velocity.velocity.magnitude < 0.02f){
			StartCoroutine(Boom());
		}
	}

	public virtual IEnumerator Boom(){
		if(!boom){
		boom = true;
		yield return new WaitForSeconds(2);
		if(Velocity.velocity.magnitude < 0.02f){
			Instantiate(Bomba, transform.position, transform.rotation);
		}
		}
	}
	
	public virtual void OnCollisionEnter(Collision other){
		
		// Bounce impulses apply only while this collider is disabled; otherwise the method returns
		// before the animation plays.
		if(GetComponent<Collider>().enabled) return;
		if(other.gameObject.layer == 19 && !GetComponent<Collider>().enabled || other.gameObject.layer == 8){
			kol++;
			Vector3 temp = other.contacts[0].point - transform.position;
			Vector3 force;
			force = (transform.position - other.contacts[0].point).normalized * forceToAdd;
			GetComponent<Rigidbody>().AddForceAtPosition(force,temp,ForceMode.Impulse);
		}else if(other.gameObject.layer == 31){
			Vector3 temp = other.contacts[0].point - transform.position;
			Vector3 force;
			force = (transform.position - other.contacts[0].point).normalized * (forceToAdd * 2);
			GetComponent<Rigidbody>().AddForceAtPosition(force,temp,ForceMode.Impulse);
		}
		KulkaObj.GetComponent<Animation>().Play();
	}
}
