/*
 * Gives a robotEnemy a line-of-sight check. Every 0.1 seconds it casts a 3-unit ray along local x,
 * in the direction the enemy faces, and writes the hit result to widzeCel and klijduje.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class patrzalka : MonoBehaviour
{

public robotEnemy enemySkrypt;

	float dlugosc;
	public float kierunek;
    public bool klijduje;
	public LayerMask maska;
	public patrzalka()
	{
		dlugosc = 3;
	}

	public virtual void Start()
	{
		puszczanieReja();
	}

	public virtual void puszczanieReja()
	{
		bool flag = true;
		if ((enemySkrypt.ideWprawo == flag))
		{
			kierunek = dlugosc;
		}
		else
		{
			kierunek = -dlugosc;
		}
		var forward = this.transform.TransformDirection(new Vector3(kierunek, 0, 0));
		Debug.DrawRay(this.transform.position, forward, Color.green, 1);
		if(Physics.Raycast(this.transform.position, forward, dlugosc, maska.value)){
			enemySkrypt.widzeCel = true;
            klijduje = true;
		}
        else{
            klijduje = false;
			enemySkrypt.widzeCel = false;
		}
		// The coroutine calls back into puszczanieReja, so the check repeats until the object is
		// deactivated or destroyed.
		StartCoroutine(poczkeajka());
	}

	public virtual IEnumerator poczkeajka()
	{
		yield return new WaitForSeconds(0.1f);
		poczkeajka2();
	}

	public virtual void poczkeajka2()
	{
		puszczanieReja();
	}

	public virtual void Update()
	{
	}
}
