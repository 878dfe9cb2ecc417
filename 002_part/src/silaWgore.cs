/*
 * On start, kicks its rigidbody upward with impulse speed; 0.2 s after entering a trigger outside
 * layers 13 and 14, it becomes a solid, non-kinematic body under gravity.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class silaWgore : MonoBehaviour {
	
	public float speed;
	public bool spadam;
	
	public silaWgore ()
	{
		speed = 4;
	}
	
	void Start () {
		GetComponent<Rigidbody>().AddForce(0, speed, 0, ForceMode.Impulse);
	}
	
	void Update () {
	
	}
	
	IEnumerator OnTriggerEnter (Collider other) {
		if (other.gameObject.layer != 14 && other.gameObject.layer != 13 && !spadam)
		{
			yield return new WaitForSeconds(0.2f);
			spadam = true;
			GetComponent<Rigidbody>().isKinematic = false;
			GetComponent<Rigidbody>().useGravity = true;
			GetComponent<Collider>().isTrigger = false;
		}
	}
}
