/*
 * A trigger that switches off objects on layers 8, 17 and 27, calls Org.SpmSkrawki and stores
 * their position. It sends Dostalem to layer 16 objects only while they are still active.
 */
using UnityEngine;

[System.Serializable]
public class bombShild : MonoBehaviour
{
	
	
	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
	public virtual void  OnTriggerEnter (Collider other)
	{
		
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17 || other.gameObject.layer == 27) {
			other.gameObject.SetActive (false);
			Org.SpmSkrawki ();
			Org.pozSkr = other.gameObject.transform.position;
		} else {
	if (other.gameObject.layer == 16&& other.gameObject.activeSelf==true) {
		
						other.gameObject.SendMessage ("Dostalem");
				} 
		}
	}
}
