using UnityEngine;

/// <summary>
/// Start and Update have empty bodies, so this component does no work.
/// </summary>
[System.Serializable]
public class test2 : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
}
