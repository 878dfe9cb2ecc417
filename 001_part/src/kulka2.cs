/*
 * Physics body that is pushed away from contacts on layers 31 and 13, losing one Life each time,
 * and is destroyed when Life reaches 0, which takes 15 such hits by default. It also deactivates
 * any layer-30 trigger it enters.
 */
using UnityEngine;

[System.Serializable]
public class kulka2 : MonoBehaviour {

	public float forceToAdd = 4;

	public float sila;
	
	public float Life = 15;
	
	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void OnCollisionEnter(Collision other){
		if(other.gameObject.layer == 31 || other.gameObject.layer == 13){
			// The impulse points from the contact point toward the body's centre and is scaled by
			// forceToAdd.
			Life--;
			Vector3 temp = other.contacts[0].point - transform.position;
			Vector3 force;
			force = (transform.position - other.contacts[0].point).normalized * forceToAdd;
			GetComponent<Rigidbody>().AddForceAtPosition(force,temp,ForceMode.Impulse);
			print(other.contacts[0].point);
		}
		
		if(Life <= 0){
			Dostalem();
		}
	}
	
	public virtual void Dostalem(){
		Destroy(gameObject);
	}
	
	public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.layer == 30){
			other.gameObject.SetActive(false);
		}
	}
}
