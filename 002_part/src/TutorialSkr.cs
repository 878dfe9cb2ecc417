using System;
using UnityEngine;

/// <summary>
/// Empty behaviour with no fields or logic.
/// </summary>
[Serializable]
public class TutorialSkr : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}
}
