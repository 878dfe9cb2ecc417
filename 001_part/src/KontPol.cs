/*
 * Sets a walking enemy's facing and animation from EnemyNew flags, starting Move every frame. Move
 * turns by mRight and loops the walk clip while neither uciekl nor bije is set. It plays the stop
 * or hit clip once, with animKoniec as the guard.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class KontPol : MonoBehaviour
{
	public EnemyNew EnemyS;

	public Transform trans;

	public Animation Anim;

	public bool animKoniec;

	public bool rotBool;

	public virtual void Start()
	{
		trans = gameObject.transform;
	}

	public virtual void Update()
	{
		StartCoroutine(Move());
	}

	public virtual IEnumerator Move()
	{
		if (EnemyS.mRight && trans.localRotation.y != 180f)
		{
			rotBool = true;
			trans.LocRotY(180f);
		}
		if (!EnemyS.mRight && trans.localRotation.y != 0f)
		{
			rotBool = false;
			trans.LocRotY(0f);
		}
		if (!EnemyS.uciekl && !EnemyS.bije)
		{
			Anim.Play("PolIde1");
			animKoniec = false;
		}
		else if (EnemyS.uciekl && !animKoniec)
		{
			animKoniec = true;
			Anim.Play("PolStop");
		}
		else if (EnemyS.bije && !animKoniec)
		{
			animKoniec = true;
			Anim.Play("PolHit");
			Anim.PlayQueued("PolIde1");
			// After one second bije is cleared, so the walk branch runs again.
			yield return new WaitForSeconds(1f);
			EnemyS.bije = false;
			animKoniec = false;
		}
	}
}
