using UnityEngine;

/// <summary>
/// Empty placeholder; unlike the others, Start and Update are private and not virtual.
/// </summary>
public class kopiaMoja : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
