/*
 * Gives the Rigidbody one impulse of size speed along its local x when it starts.
 */
using UnityEngine;

[System.Serializable]
public class sila : MonoBehaviour {

	public float speed = 2;
	
	public virtual void Start() {
	GetComponent<Rigidbody>().AddRelativeForce( new Vector3(speed,0,0),ForceMode.Impulse);
	}
	
	public virtual void Update() {
	}
}
