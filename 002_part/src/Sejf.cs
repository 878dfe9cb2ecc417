/*
 * Destroys this object when it is hit hard enough while visible, or when it touches a trigger
 * named "B" or "Sh". FixedUpdate keeps a one-step-old velocity, OnCollisionEnter turns it into an
 * impact score, and Dostalem hides the object and passes its position to Org.
 */
using UnityEngine;

[System.Serializable]
public class sejf : MonoBehaviour {

	public float impact;
	private Vector3 oldVelocity;
	private Vector3 NewVelocity;
	public bool widzialny= false;
	
	public GameObject partikle;
	
	public virtual void Start() {
	}
	
	public virtual void OnBecameInvisible() {
		widzialny = false;
	}
	
	public virtual void OnBecameVisible() {
		widzialny = true;
	}
	
	public virtual void FixedUpdate() {
		if (widzialny == true)
		if (GetComponent<Rigidbody>().velocity.magnitude > 0.1f) {
			// NewVelocity takes the value stored on the previous physics step. A collision
			// therefore scores the speed from before the contact, not the speed the impact just
			// changed.
			NewVelocity = oldVelocity;
			oldVelocity = GetComponent<Rigidbody>().velocity;
		}else{
			// Near-still bodies score zero, so resting contacts never count as hits.
			NewVelocity = Vector3.zero;
		}
	}
	
	public virtual void Dostalem() {
	if (widzialny == true) Instantiate (partikle, transform.position, transform.rotation);
	gameObject.SetActive(false);
	// Dostalem hides the object and stores its position before calling Org.monKontF.
	Org.SejfPoz = transform.position;
	Org.monKontF();
	}
	
	public virtual void OnCollisionEnter(Collision other) {
		if (widzialny == true) {
			// Only x and y count. For example, NewVelocity (3, -2.5, 0) gives 5.5, which is above
			// 5 and calls Dostalem.
			impact = Mathf.Abs(NewVelocity.x) + Mathf.Abs(NewVelocity.y);
	
			if (impact > 5) Dostalem();
	}}
	
	public virtual void OnTriggerEnter(Collider other) {
		// Unlike collisions, these triggers work even while the object is invisible. Only the
		// particle spawn in Dostalem needs visibility.
		if (other.gameObject.name == "B") Dostalem(); else if (other.gameObject.name == "Sh") Dostalem();
	}
}
