/*
 * On start, pushes its rigidbody away from obiekt with force sila (radius 20, upward 5), then
 * destroys itself after 2 to 10 whole seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class silaEkspozji : MonoBehaviour {
	
	public Transform obiekt;
	public float sila ;
	
	public silaEkspozji ()
	{
			sila = 10;
	}
	
	IEnumerator Start () {
		GetComponent<Rigidbody>().AddExplosionForce(sila, obiekt.position, 20, 5);
		float ran = Random.Range(2, 11);
		yield return new WaitForSeconds(ran);
		Destroy(gameObject);
	}
	
	void Update () {
	
	}
}
