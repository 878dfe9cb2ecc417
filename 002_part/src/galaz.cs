/*
 * Makes the object punch briefly downward when something tagged Player collides with it. pochylam
 * blocks a new punch for one second while the 1 s tween plays.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class galaz : MonoBehaviour
{
	public bool pochylam;

	public galaz()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual System.Collections.IEnumerator OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Player" && !pochylam)
		{
			pochylam = true;
			GameObject target = gameObject;
			iTween.PunchPosition(target, new Hashtable
			{
				{ "y", -0.1f },
				{ "time", 1 }
			});
			yield return new WaitForSeconds(1f);
			pochylam = false;
		}
	}

	public virtual void Main()
	{
	}
}
