using UnityEngine;

/// <summary>
/// Has no click handler, so clicking it does nothing.
/// </summary>
public class btnZakup1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

}
