/*
 * Makes its object wobble when a Player-tagged object collides with it, using iTween's
 * PunchPosition with a y offset of -0.1 over 1 second. Unity runs the IEnumerator collision
 * handler as a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class galaz : MonoBehaviour
{
    public bool pochylam;

	public galaz() : base()
    {
	}

	public virtual void Start()
    {
	}

	public virtual void Update()
    {
	}

	public virtual IEnumerator OnCollisionEnter(Collision other)
    {
		// pochylam blocks new punches during the one-second wait, so repeated contacts cannot
		// stack overlapping tweens.
		if (other.gameObject.tag == "Player" && this.pochylam == false)
		{
			this.pochylam = true;
			iTween.PunchPosition(base.gameObject, new Hashtable()
            {
				{
					"y",
					- 0.1f
				},
				{
					"time",
					1
				}
			});
			yield return new WaitForSeconds(1f);
			this.pochylam = false;
		}
	}
}
