using UnityEngine;

[System.Serializable]
public class kolorT : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
		// Accessing material creates a per-object copy, so only this renderer turns green.
		GetComponent<Renderer>().material.color = Color.green;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
}
