using UnityEngine;

/// <summary>
/// Empty placeholder; Start and Update are virtual so subclasses can override them.
/// </summary>
[System.Serializable]
public class Kolizje : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
}
