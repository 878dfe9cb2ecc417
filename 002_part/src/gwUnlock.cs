/*
 * Spr(wyb) shows every star up to index wyb and hides the rest, skipping null entries. With three
 * stars, wyb 1 shows the first two and wyb -1 hides all of them.
 */
using System;
using UnityEngine;

[Serializable]
public class gwUnlock : MonoBehaviour
{
	public GameObject[] Gwiazdki;

	public gwUnlock()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Spr(int wyb)
	{
		for (int i = 0; i <= Gwiazdki.Length - 1; i++)
		{
			if (!(Gwiazdki[i] != null)) continue;
			if (i <= wyb) Gwiazdki[i].SetActive(true); else Gwiazdki[i].SetActive(false);
		}
	}

	public virtual void Main()
	{
	}
}
