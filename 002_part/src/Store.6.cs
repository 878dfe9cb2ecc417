using UnityEngine;
using System.Collections;

public partial class Store : MonoBehaviour
{
	internal sealed partial class od : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal sealed partial class oe : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Carousel x for ids 11 to 19, indexed by id - 11, so it must keep nine entries, e.g.
			/// id 15 gives -7.007676f.
			/// </summary>
			private static readonly float[] ItemPositions = new float[]
			{
				0.0006904065f,
				-1.523303f,
				-2.977234f,
				-4.858008f,
				-7.007676f,
				-8.870863f,
				-10.39308f,
				-11.9047f,
				-13.29058f
			};

			public
			override bool MoveNext()
			{
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// Wrap to the far side after the 0.2 s slide past the first item, so the loop
					// below shows item 19.
					aoz = -15.21483f;
					apa = apd.PowerUps.transform.localPosition;
					apa.x = aoz;
					apd.PowerUps.transform.localPosition = apa;
					apd.PlayerId = 19;
					break;
				case 3:
					// Wrap to the first side after the slide past the last item; item 11 is
					// selected but the coroutine ends here without showing it.
					apb = 1.093217f;
					apc = apd.PowerUps.transform.localPosition;
					apc.x = apb;
					apd.PowerUps.transform.localPosition = apc;
					apd.PlayerId = 11;
					YieldDefault(1);
					return false;
				default:
					// Nothing happens unless PlayerId differs from PlaIdW and PodstrId is 2, or
					// Odswiez is set; Odswiez skips every slide below and only refreshes the
					// buttons.
					if ((apd.PlayerId == apd.PlaIdW || apd.PodstrId != 2) && !apd.Odswiez)
					{
						YieldDefault(1);
						return false;
					}
					if (apd.Odswiez)
					{
						apd.ObslugaBtnowLebeliCenItd(apd.PlayerId);
					}
					// An id at or below 10 means stepping back past the first item: slide beyond
					// it, then wrap to the last item in state 2.
					if (apd.PlayerId <= 10 && !apd.Odswiez)
					{
						apd.PlaIdW = apd.PlayerId;
						MovePowerUps(1.536372f, 0.2f);
						return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
					}
					break;
				}

				for (int id = 11; id <= 19; id++)
				{
					if (apd.PlayerId == id && !apd.Odswiez)
					{
						ShowItem(id, ItemPositions[id - 11]);
					}
				}

				// An id of 20 or more means stepping forward past the last item; state 3 wraps it
				// to 11.
				if (apd.PlayerId >= 20 && !apd.Odswiez)
				{
					apd.PlaIdW = apd.PlayerId;
					MovePowerUps(-15.21483f, 0.2f);
					return Yield(3, new UnityEngine.WaitForSeconds(0.23f));
				}

				YieldDefault(1);
				return false;
			}

			private void ShowItem(int id, float x)
			{
				apd.KupLebel.SetActive(false);
				apd.GotIt.SetActive(false);
				apd.UnlockEarly.SetActive(false);
				apd.UnlockErlAndroid.SetActive(false);
				apd.UnlockMision.SetActive(false);
				apd.BtnKupObj.SetActive(false);
				apd.BtnSelectObj.SetActive(false);
				apd.LExpLock.SetActive(false);
				apd.Gwiazdki[1].SetActive(false);
				apd.Gwiazdki[2].SetActive(false);
				apd.Gwiazdki[3].SetActive(false);
				apd.Gwiazdki[4].SetActive(false);
				// Recording the shown id makes the guard at the top wait until PlayerId changes
				// again.
				apd.PlaIdW = id;
				apd.OpisLabel.text = apd.ObjOpis[apd.PlayerId];
				apd.TytulLabel.text = apd.ObjTytul[apd.PlayerId];
				MovePowerUps(x, 0.4f);
				apd.ObslugaBtnowLebeliCenItd(apd.PlayerId);
			}

			private void MovePowerUps(float x, float time)
			{
				Boo.Lang.Hash args = new Boo.Lang.Hash();
				((System.Collections.Hashtable)args).Add((object)"x", (object)x);
				((System.Collections.Hashtable)args).Add((object)"time", (object)time);
				((System.Collections.Hashtable)args).Add((object)"islocal", (object)true);
				((System.Collections.Hashtable)args).Add((object)"easetype", (object)"spring");
				iTween.MoveTo(apd.PowerUps, (System.Collections.Hashtable)args);
			}
		}
	}
	[System.Serializable]
	internal sealed partial class of : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal Store ape;

		public of(Store self_)
		{
			 ape = self_;
		}

		public
		override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			return (System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds>)new Store.of.og(ape);
		}

		[System.Serializable]
		internal sealed partial class og : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal float apf;

			internal UnityEngine.Vector3 apg;

			internal float aph;

			internal UnityEngine.Vector3 api;

			internal Store apj;

			public og(Store self_)
			{
				 apj = self_;
			}
		}
	}
}
