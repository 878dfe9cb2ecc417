/*
 * Pickup: when a layer 13 object enters its trigger, it calls RF on Org.instance.YouSkr if that is
 * set, then deactivates itself.
 */
using UnityEngine;

public class rakietaF : MonoBehaviour {
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}
	
	public virtual void OnTriggerEnter(Collider other){
		if(other.gameObject.layer == 13){
			if(Org.instance.YouSkr != null)
			Org.instance.YouSkr.RF();	
			this.gameObject.SetActive(false);
		}
	}
}
