/*
 * When a layer 13 object enters its trigger, it sends that object the "R" message and deactivates
 * itself.
 */
using UnityEngine;

public class rakietaZ : MonoBehaviour {
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}
	
	public virtual void OnTriggerEnter(Collider other){
			
			if(other.gameObject.layer == 13)
			{
			other.gameObject.SendMessage("R");
				this.gameObject.SetActive(false);
			}
		}
}
