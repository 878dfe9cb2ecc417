/*
 * Each frame drives the Rigidbody through RigVelX with -5 or 5. It switches to 5 once x reaches
 * -1.3 and back to -5 once x reaches 1.2.
 */
using System;
using UnityEngine;

[Serializable]
public class you2 : MonoBehaviour
{
	public Transform trans;

	public bool wPrawo;

	public virtual void Start()
	{
		trans = base.gameObject.transform;
	}

	public virtual void Update()
	{
		move();
	}

	public virtual void move()
	{
		if (!wPrawo)
		{
			GetComponent<Rigidbody>().RigVelX(-5f);
		}
		else
		{
			GetComponent<Rigidbody>().RigVelX(5f);
		}
		if (trans.position.x <= -1.3f)
		{
			wPrawo = true;
		}
		else if (trans.position.x >= 1.2f)
		{
			wPrawo = false;
		}
	}
}
