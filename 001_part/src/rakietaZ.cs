using UnityEngine;
[System.Serializable]
public class rakietaZ : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.layer == 13) {
			// Uses the default SendMessage options, so Unity logs an error if the hit object has
			// no R receiver.
			other.gameObject.SendMessage ("R");
			gameObject.SetActive (false);
		}
	}
}
