/*
 * Hands Homer the first qualifying object that has a Rigidbody, through MamTv, then deactivates
 * this sensor. A qualifying object is tagged Tv or is on layer 19, and is not tagged Wa.
 */
using UnityEngine;

[System.Serializable]
public class czujnikTv : MonoBehaviour {

	public GameObject Homer;

	public virtual void Start (){
	
	}
	

	public virtual void  OnTriggerEnter ( Collider other  ){
			// Because && binds tighter than ||, the test reads as (Tv and not Wa) or (layer 19 and
			// not Wa).
			if(other.gameObject.tag == "Tv" && other.gameObject.tag != "Wa" || other.gameObject.layer == 19 && other.gameObject.tag != "Wa")
			{

				if(other.gameObject.GetComponent<Rigidbody>() != null)
				{
						Homer.SendMessage("MamTv",other.gameObject);
					gameObject.SetActive(false);
				}
			}
		}
	}
