/*
 * When it touches a layer 13 collider, it hides itself, sets Boom3size and Boom3Poz before calling
 * Org.Boom3, then calls Rozbity.
 */
using UnityEngine;
[System.Serializable]
public class roboLaser : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start ()
	{
	}
	

	
	public virtual void OnTriggerEnter (Collider other)
	{

		if (other.gameObject.layer == 13) {
			Org.Boom3size = 2f;
			Org.Boom3Poz = transform.position;
			gameObject.SetActive (false);
			Org.Boom3 ();
			Org.instance.skrCos [7].Rozbity (transform.position);
		}
	}
}
