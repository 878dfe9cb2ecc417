/*
 * When a layer 13 object enters its trigger, it sets Org's explosion size to 2 and its position to
 * this object's, deactivates itself, fires Org.Boom3, and calls Rozbity at that spot on
 * Org.instance.skrCos[7].
 */
using UnityEngine;

public class roboLaser : MonoBehaviour {
	
	
	public virtual void Start () {
		
	}
	
	public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.layer == 13){
			Org.Boom3size = 2; 
			Org.Boom3Poz = this.transform.position;
			this.gameObject.SetActive(false);
			Org.Boom3();
			Org.instance.skrCos[7].Rozbity(this.transform.position);
		}
	}
}
