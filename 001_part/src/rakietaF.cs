using UnityEngine;
/// <summary>
/// Deactivated, not destroyed. Only a collider on layer 13 counts as a hit.
/// </summary>
[System.Serializable]
public class rakietaF : MonoBehaviour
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
			// YouSkr may be unset, so RF runs only when it exists.
			if (Org.instance.YouSkr != null) {
				Org.instance.YouSkr.RF ();
			}
			gameObject.SetActive (false);
		}
	}
}
