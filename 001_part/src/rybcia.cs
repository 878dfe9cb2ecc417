using UnityEngine;

/// <summary>
/// Exposes a Transform slot for the Inspector; Start and Update are empty.
/// </summary>
[System.Serializable]
public class rybcia : MonoBehaviour {

	public Transform Trans;

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
