using UnityEngine;

public class animBab : MonoBehaviour {

public babcia skr;

	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Called by name, likely from an animation event; it only sets the flag on babcia.
	/// </summary>
	public virtual void Pizgnij () {
		skr.pizgnieta = true;
	}
}
