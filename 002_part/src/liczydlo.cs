/*
 * Acts as a one-shot floor counter and mission checker. When a collider on layer 13 or 20 enters
 * its trigger, it deactivates itself, adds one to orgS.pietro and, unless orgS.LiczydCzyMisja is
 * set, runs the mission checks. Each check looks for its mission id in
 * Achiv.instance.WylosowaneMis and counts an open mission in JestMIs. Once the mission's condition
 * holds, it marks MisjeDoOsiag at that id and saves the whole array through Save.SaveBoolArray.
 */
using System;
using UnityEngine;
using Boo;using UnityScript;using Boo.Lang; using Boo;using UnityScript;using Boo.Lang;

[System.Serializable]
public class liczydlo : MonoBehaviour
{
	public Org orgS;

	public bool podlogaDotknieta;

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
			gameObject.SetActive(false);
			// pietro rises before the checks run, so a trigger that takes it from 19 to 20 already
			// meets Misia1's threshold.
			orgS.pietro = orgS.pietro + 1;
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
				// If no drawn mission is still open, LiczydCzyMisja is set so later counters skip
				// every check. JestMIs is never reset here, so it only grows.
				if (JestMIs == 0)
				{
					orgS.LiczydCzyMisja = true;
				}
			}
		}
	}

	public virtual void Misia1()
	{
		bool flag = default(bool);
		// Every check uses the mission id as its index into MisjeDoOsiag, so the array needs at
		// least 24 entries for Mision23. flag counts a mission once even if its id was drawn
		// twice: WylosowaneMis {1, 1} adds 1 to JestMIs, not 2.
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 1 && !Achiv.instance.MisjeDoOsiag[1] && !flag)
			{
				JestMIs++;
				flag = true;
				if (orgS.pietro >= 20)
				{
					// Completion is saved at once. A mission already marked true fails the test
					// above and is skipped from then on.
					Achiv.instance.MisjeDoOsiag[1] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision4()
	{
		bool flag = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 4 && !Achiv.instance.MisjeDoOsiag[4] && !flag)
			{
				JestMIs++;
				flag = true;
				if (orgS.pietro >= 100)
				{
					Achiv.instance.MisjeDoOsiag[4] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision5()
	{
		bool flag = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 5 && !Achiv.instance.MisjeDoOsiag[5] && !flag)
			{
				JestMIs++;
				flag = true;
				// Mision5 counts triggers rather than floors: each call while mission 5 is drawn
				// and open adds one, and the mission completes at 900.
				orgS.Mision5 = orgS.Mision5 + 1;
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
		bool flag = true;
		bool flag2 = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 7 && !Achiv.instance.MisjeDoOsiag[7] && !flag2)
			{
				JestMIs++;
				flag2 = true;
				// Besides the floor count, missions 7, 12 and 18 each need a flag on orgS:
				// WybranySPlayerObj[5], MamTecze and WybranySPlayerObj[7] respectively.
				if (orgS.pietro >= 200 && orgS.WybranySPlayerObj[5] == flag)
				{
					Achiv.instance.MisjeDoOsiag[7] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision12()
	{
		bool flag = true;
		bool flag2 = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 12 && !Achiv.instance.MisjeDoOsiag[12] && !flag2)
			{
				JestMIs++;
				flag2 = true;
				if (orgS.pietro >= 250 && orgS.MamTecze == flag)
				{
					Achiv.instance.MisjeDoOsiag[12] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision18()
	{
		bool flag = true;
		bool flag2 = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 18 && !Achiv.instance.MisjeDoOsiag[18] && !flag2)
			{
				JestMIs++;
				flag2 = true;
				if (orgS.pietro >= 400 && orgS.WybranySPlayerObj[7] == flag)
				{
					Achiv.instance.MisjeDoOsiag[18] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision19()
	{
		bool flag = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 19 && !Achiv.instance.MisjeDoOsiag[19] && !flag)
			{
				JestMIs++;
				flag = true;
				// Requires orgS.Mision13 to still be 0 at floor 200. Mision22 below follows the
				// same pattern with its own counter at floor 100.
				if (orgS.pietro >= 200 && orgS.Mision13 == 0)
				{
					Achiv.instance.MisjeDoOsiag[19] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision20()
	{
		bool flag = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 20 && !Achiv.instance.MisjeDoOsiag[20] && !flag)
			{
				JestMIs++;
				flag = true;
				// Checked from floor 8 on, and completes only while End.CollectedCoins is 0.
				if (orgS.pietro >= 8 && global::End.CollectedCoins == 0)
				{
					Achiv.instance.MisjeDoOsiag[20] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision21()
	{
		bool flag = true;
		bool flag2 = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 21 && !Achiv.instance.MisjeDoOsiag[21] && !flag2)
			{
				JestMIs++;
				flag2 = true;
				// Needs floor 350 while orgS.MamPaczka is true.
				if (orgS.pietro >= 350 && orgS.MamPaczka == flag)
				{
					Achiv.instance.MisjeDoOsiag[21] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision22()
	{
		bool flag = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 22 && !Achiv.instance.MisjeDoOsiag[22] && !flag)
			{
				JestMIs++;
				flag = true;
				if (orgS.pietro >= 100 && orgS.Mision22 == 0)
				{
					Achiv.instance.MisjeDoOsiag[22] = true;
					Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
				}
			}
		}
	}

	public virtual void Mision23()
	{
		bool flag = true;
		bool flag2 = default(bool);
		for (int i = 0; i <= ((Array)Achiv.instance.WylosowaneMis).Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 23 && !Achiv.instance.MisjeDoOsiag[23] && !flag2)
			{
				JestMIs++;
				flag2 = true;
				// orgS.Mision23 grows only on triggers where Org.Halk is true. Completion needs 18
				// of them, counted across calls.
				if (global::Org.Halk == flag)
				{
					orgS.Mision23 = orgS.Mision23 + 1;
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
