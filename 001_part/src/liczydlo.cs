/*
 * A trigger counter: each entry from layer 13 or 20 deactivates it and increments orgS.pietro.
 * Unless orgS.LiczydCzyMisja is set, it then runs every mission check. Each check scans
 * Achiv.instance.WylosowaneMis for its own number and, if that mission is not yet done, bumps
 * JestMIs. When its condition holds, the check marks the mission done and saves the whole
 * MisjeDoOsiag array. If no check matched, LiczydCzyMisja is set so later triggers skip the
 * checks.
 */
using System;
using UnityEngine;

[Serializable]
public class liczydlo : MonoBehaviour
{
	public Org orgS;

	public bool podlogaDotknieta;

	/// <summary>
	/// Number of checks that found an active mission. It is never reset, so once it is nonzero this
	/// instance never sets LiczydCzyMisja.
	/// </summary>
	public int JestMIs;

	private int LiczbPieter;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13 || other.gameObject.layer == 20)
		{
			// Deactivating first means this object gets no more trigger calls, so it adds at most
			// one to pietro per activation.
			base.gameObject.SetActive(value: false);
			orgS.pietro++;
			// The flag lives on orgS, so once it is set, every counter that uses the same Org
			// skips all checks.
			if (!orgS.LiczydCzyMisja)
			{
				Misia1();
				Mision4();
				Mision5();
				Mision7();
				Mision12();
				Mision18();
				Mision19();
				Mision20();
				Mision21();
				Mision22();
				Mision23();
				// Example: if none of the eleven mission numbers is in WylosowaneMis, or all of
				// them are already done, JestMIs stays 0 and the flag is set.
				if (JestMIs == 0)
				{
					orgS.LiczydCzyMisja = true;
				}
			}
		}
	}

	public virtual void Misia1()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			// flag makes a number listed twice in WylosowaneMis count and act only once per
			// trigger.
			if (Achiv.instance.WylosowaneMis[i] == 1 && !Achiv.instance.MisjeDoOsiag[1] && !flag)
			{
				JestMIs++;
				flag = true;
				// Tested after pietro was incremented, so the trigger that brings pietro to 20
				// completes the mission.
				if (orgS.pietro >= 20f)
				{
					Achiv.instance.MisjeDoOsiag[1] = true;
					// The whole array is saved each time a single mission completes.
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision4()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 4 && !Achiv.instance.MisjeDoOsiag[4] && !flag)
			{
				JestMIs++;
				flag = true;
				if (orgS.pietro >= 100f)
				{
					Achiv.instance.MisjeDoOsiag[4] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision5()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 5 && !Achiv.instance.MisjeDoOsiag[5] && !flag)
			{
				JestMIs++;
				flag = true;
				// This counter grows only while mission 5 is chosen and not done. Starting from 0,
				// it takes 900 counted triggers to reach the threshold.
				orgS.Mision5++;
				if (orgS.Mision5 >= 900)
				{
					Achiv.instance.MisjeDoOsiag[5] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision7()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 7 && !Achiv.instance.MisjeDoOsiag[7] && !flag)
			{
				JestMIs++;
				flag = true;
				// Both the floor count and WybranySPlayerObj[5] must hold on the same trigger;
				// reaching 200 with the flag false does not complete it.
				if (orgS.pietro >= 200f && orgS.WybranySPlayerObj[5])
				{
					Achiv.instance.MisjeDoOsiag[7] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision12()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 12 && !Achiv.instance.MisjeDoOsiag[12] && !flag)
			{
				JestMIs++;
				flag = true;
				if (orgS.pietro >= 250f && orgS.MamTecze)
				{
					Achiv.instance.MisjeDoOsiag[12] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision18()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 18 && !Achiv.instance.MisjeDoOsiag[18] && !flag)
			{
				JestMIs++;
				flag = true;
				if (orgS.pietro >= 400f && orgS.WybranySPlayerObj[7])
				{
					Achiv.instance.MisjeDoOsiag[18] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision19()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 19 && !Achiv.instance.MisjeDoOsiag[19] && !flag)
			{
				JestMIs++;
				flag = true;
				// Completes only if orgS.Mision13 is still exactly 0 when pietro reaches 200 or
				// more.
				if (orgS.pietro >= 200f && orgS.Mision13 == 0)
				{
					Achiv.instance.MisjeDoOsiag[19] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision20()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 20 && !Achiv.instance.MisjeDoOsiag[20] && !flag)
			{
				JestMIs++;
				flag = true;
				// CollectedCoins must be exactly 0 at the moment pietro is 8 or higher.
				if (orgS.pietro >= 8f && End.CollectedCoins == 0f)
				{
					Achiv.instance.MisjeDoOsiag[20] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision21()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 21 && !Achiv.instance.MisjeDoOsiag[21] && !flag)
			{
				JestMIs++;
				flag = true;
				if (orgS.pietro >= 350f && orgS.MamPaczka)
				{
					Achiv.instance.MisjeDoOsiag[21] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision22()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 22 && !Achiv.instance.MisjeDoOsiag[22] && !flag)
			{
				JestMIs++;
				flag = true;
				// Needs orgS.Mision22 at 0; this method reads that counter but does not change it.
				if (orgS.pietro >= 100f && orgS.Mision22 == 0)
				{
					Achiv.instance.MisjeDoOsiag[22] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision23()
	{
		bool flag = false;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 23 && !Achiv.instance.MisjeDoOsiag[23] && !flag)
			{
				JestMIs++;
				flag = true;
				// Only triggers that occur while Org.Halk is true count. Example: from 0, it takes
				// 18 such triggers while mission 23 is chosen.
				if (Org.Halk)
				{
					orgS.Mision23++;
				}
				if (orgS.Mision23 >= 18)
				{
					Achiv.instance.MisjeDoOsiag[23] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}
}
