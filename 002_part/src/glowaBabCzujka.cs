/*
 * Trigger on a head collider. Layer 10 or layer 20 hits call the BabciaN owner's Dostalem and hide
 * this part. A layer 10 hit also sends ZBabC to the hitting object when Org.instance.YouSkr is
 * set. A layer 20 hit tagged Bo counts toward mission 24 if it was drawn and is not done.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class glowaBabCzujka : MonoBehaviour
{
	public BabciaN matka;

	public glowaBabCzujka()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 10)
		{
			matka.Dostalem();
			gameObject.SetActive(false);
			if (Org.instance.YouSkr != null) other.gameObject.SendMessage("ZBabC");
		}
		else if (other.gameObject.layer == 20)
		{
			matka.Dostalem();
			gameObject.SetActive(false);
			if (other.gameObject.tag == "Bo")
			{
				bool flag = default(bool);
				// flag limits progress to one increment per hit, even if 24 is listed several
				// times.
				for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
				{
					if (Achiv.instance.WylosowaneMis[i] == 24 && !Achiv.instance.MisjeDoOsiag[24] && !flag)
					{
						Mision24();
						flag = true;
					}
				}
			}
		}
	}

	public virtual void Dostalem()
	{
		matka.Dostalem();
		gameObject.SetActive(false);
	}

	public virtual void Mision24()
	{
		Org.instance.Mision24 = (sbyte)(Org.instance.Mision24 + 1);
		// The mission completes on the third counted hit, and the completion array is then saved.
		if ((int)Org.instance.Mision24 >= 3)
		{
			Achiv.instance.MisjeDoOsiag[24] = true;
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}

	public virtual void Main()
	{
	}
}
