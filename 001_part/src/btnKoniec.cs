using UnityEngine;

/// <summary>
/// Has no click handler, so attaching it to a button does nothing.
/// </summary>
public class btnKoniec : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
