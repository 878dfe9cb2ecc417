/*
 * Trigger on a head collider. A layer 10 hit calls Dostalem on the Pol owner and hides this part.
 * While Org.instance.JestUfo is set, the hit also counts toward mission 30, but only if that
 * mission was drawn and is not yet done.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class glowPoli : MonoBehaviour
{
	public Pol matka;

	public glowPoli()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		bool flag = true;
		if (other.gameObject.layer == 10)
		{
			matka.Dostalem();
			gameObject.SetActive(false);
			if ((bool)Org.instance.JestUfo == flag)
			{
				bool flag2 = default(bool);
				// flag2 limits progress to one increment per hit, even if 30 appears several times
				// in WylosowaneMis.
				for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
				{
					if (Achiv.instance.WylosowaneMis[i] == 30 && !Achiv.instance.MisjeDoOsiag[30] && !flag2)
					{
						Mision30();
						flag2 = true;
					}
				}
			}
		}
	}

	public virtual void Dostalem()
	{
		matka.dostalem = true;
		gameObject.SetActive(false);
	}

	public virtual void Mision30()
	{
		Org.instance.Mision30 = (sbyte)(Org.instance.Mision30 + 1);
		// The mission completes on the tenth counted hit, and the whole completion array is saved.
		if ((int)Org.instance.Mision30 >= 10)
		{
			Achiv.instance.MisjeDoOsiag[30] = true;
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}

	public virtual void Main()
	{
	}
}
