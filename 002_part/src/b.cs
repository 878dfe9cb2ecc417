/*
 * Trigger that sends Dostalem to a layer-19 body striking from below within matka's width; other
 * layer-8 or layer-17 objects are deactivated through Org unless Org.Reset is set.
 */
using UnityEngine;

public class b : MonoBehaviour {

public GameObject matka;
public float szerokosc;

	// Use this for initialization
	public virtual void Awake () {
	
		// World-space width; for example, width 2 at x = 5 accepts hits with x strictly between 4
		// and 6.
		szerokosc = matka.GetComponent<Collider>().bounds.size.x;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		if (other.gameObject != matka && other.gameObject.layer == 19)
		if (!(other.gameObject.transform.position.y + 0.2f >= transform.position.y))
		if (!(transform.position.x - szerokosc / 2 >= other.gameObject.transform.position.x))
		if (!(transform.position.x + szerokosc / 2 <= other.gameObject.transform.position.x)) {
			if ( other.gameObject.GetComponent<Rigidbody>() != null )
				other.gameObject.SendMessage("Dostalem");
			
			return;
		}
	
		if ((other.gameObject.layer == 8 && other.gameObject.layer != 16) || other.gameObject.layer == 17)
		if (Org.Reset == false) {
			other.gameObject.SetActive(false);
			Org.SpmSkrawki();
			// Reached only when the layer-19 hit test fails; the position is recorded after
			// SpmSkrawki runs.
			Org.pozSkr = other.gameObject.transform.position;
		}
	}
}
