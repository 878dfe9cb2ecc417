using UnityEngine;

[System.Serializable]
public class animBab : MonoBehaviour {
	public babcia skr;
	// Use this for initialization
	public virtual void  Start (  ){}

	// Update is called once per frame
	public virtual void  Update (  ){
	}

	/// <summary>
	/// This only sets the flag on skr; the code that acts on it reads it there.
	/// </summary>
	public virtual void  Pizgnij (  ){
		skr.pizgnieta = true;
	}}
