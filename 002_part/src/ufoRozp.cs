using System;
using UnityEngine;

[Serializable]
public class ufoRozp : MonoBehaviour
{
	public GameObject skrAnim;
	// Use this for initialization
	public virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	
	}

	public virtual void UfoBoom () {
		skrAnim.SendMessage("UfoBoom");
	}

	public virtual void OnCollisionEnter (Collision other) {
		
	}

}
