/*
 * On trigger contact, destroys objects tagged Sciana or Szyba and spawns the matching particle
 * prefab where each one was. Enemy-tagged objects are sent Dostalem instead.
 */
using UnityEngine;

[System.Serializable]
public class rozp : MonoBehaviour {

	public GameObject parikle;
	public GameObject parikleSzklo;

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	public virtual void OnTriggerEnter(Collider other){

		if(other.gameObject.tag == "Sciana"){

			// Destroy takes effect at the end of the frame, so the next line can still read the
			// object's transform.
			Destroy(other.gameObject);
			Instantiate(parikle, other.gameObject.transform.position, other.gameObject.transform.rotation);
		}else if (other.gameObject.tag == "Szyba"){
			
			Organizer.szklo = true;
			Destroy(other.gameObject);
			Instantiate(parikleSzklo, other.gameObject.transform.position, other.gameObject.transform.rotation);
		}else if(other.gameObject.tag == "Enemy"){

			other.gameObject.SendMessage("Dostalem");
		}
	}
}
