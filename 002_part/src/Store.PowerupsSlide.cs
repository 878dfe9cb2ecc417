/*
 * Drives a Store's power-up carousel as a Boo generator: each MoveNext slides the PowerUps object
 * to the selected item and wraps around past either end. Item ids 11 to 19 each tween to a fixed
 * local x and refresh the labels and buttons. An id of 10 or less slides past the first item, then
 * snaps to the far end and shows item 19. An id of 20 or more slides past the last item, then
 * snaps back and selects 11. The store's PlayerId and PlaIdW are the state shared with the rest of
 * the Store.
 */
using UnityEngine;
using System.Collections;

public partial class Store : MonoBehaviour
{
	internal sealed partial class PowerupsSlide : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal sealed partial class PowerupsSlideEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Local x targets for items 11 to 19, indexed by id minus 11; for example, id 13 uses
			/// ItemPositions[2], which is -2.977234.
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
				// State 1 means the generator is finished; states 2 and 3 resume after the wrap
				// tweens.
				switch (_state)
				{
				case 1:
					return false;
				case 2:
					// After sliding right past the first item, snap to the far end and select 19,
					// which the loop below then shows.
					wrapBelowX = -15.21483f;
					wrapBelowPos = store.PowerUps.transform.localPosition;
					wrapBelowPos.x = wrapBelowX;
					store.PowerUps.transform.localPosition = wrapBelowPos;
					store.PlayerId = 19;
					break;
				case 3:
					// After sliding left past the last item, snap to the start and select 11, then
					// end without calling ShowItem.
					wrapAboveX = 1.093217f;
					wrapAbovePos = store.PowerUps.transform.localPosition;
					wrapAbovePos.x = wrapAboveX;
					store.PowerUps.transform.localPosition = wrapAbovePos;
					store.PlayerId = 11;
					YieldDefault(1);
					return false;
				default:
					// Stops when the selection is unchanged or PodstrId is not 2, unless Odswiez
					// forces a refresh.
					if ((store.PlayerId == store.PlaIdW || store.PodstrId != 2) && !store.Odswiez)
					{
						YieldDefault(1);
						return false;
					}
					if (store.Odswiez)
					{
						store.ObslugaBtnowLebeliCenItd(store.PlayerId);
					}
					if (store.PlayerId <= 10 && !store.Odswiez)
					{
						store.PlaIdW = store.PlayerId;
						MovePowerUps(1.536372f, 0.2f);
						// Resumes in state 2 once the 0.2 s slide has played.
						return Yield(2, new UnityEngine.WaitForSeconds(0.2f));
					}
					break;
				}

				// Only an id from 11 to 19 shows an item, and nothing is shown while Odswiez is
				// set.
				for (int id = 11; id <= 19; id++)
				{
					if (store.PlayerId == id && !store.Odswiez)
					{
						ShowItem(id, ItemPositions[id - 11]);
					}
				}

				if (store.PlayerId >= 20 && !store.Odswiez)
				{
					store.PlaIdW = store.PlayerId;
					MovePowerUps(-15.21483f, 0.2f);
					// The 0.23 s wait outlasts the 0.2 s tween before state 3 snaps the position.
					return Yield(3, new UnityEngine.WaitForSeconds(0.23f));
				}

				YieldDefault(1);
				return false;
			}

			private void ShowItem(int id, float x)
			{
				// Hides the purchase, unlock and star objects so that ObslugaBtnowLebeliCenItd can
				// re-enable them for this id; Gwiazdki[0] is left as it is.
				store.KupLebel.SetActive(false);
				store.GotIt.SetActive(false);
				store.UnlockEarly.SetActive(false);
				store.UnlockErlAndroid.SetActive(false);
				store.UnlockMision.SetActive(false);
				store.BtnKupObj.SetActive(false);
				store.BtnSelectObj.SetActive(false);
				store.LExpLock.SetActive(false);
				store.Gwiazdki[1].SetActive(false);
				store.Gwiazdki[2].SetActive(false);
				store.Gwiazdki[3].SetActive(false);
				store.Gwiazdki[4].SetActive(false);
				store.PlaIdW = id;
				// Indexed by PlayerId, which equals id when called from the loop in MoveNext.
				store.OpisLabel.text = store.ObjOpis[store.PlayerId];
				store.TytulLabel.text = store.ObjTytul[store.PlayerId];
				MovePowerUps(x, 0.4f);
				store.ObslugaBtnowLebeliCenItd(store.PlayerId);
			}

			private void MovePowerUps(float x, float time)
			{
				// Tweens only the local x, with spring easing, and leaves y and z as they are.
				Boo.Lang.Hash args = new Boo.Lang.Hash();
				args.Add("x", x);
				args.Add("time", time);
				args.Add("islocal", true);
				args.Add("easetype", "spring");
				iTween.MoveTo(store.PowerUps, args);
			}
		}
	}
	[System.Serializable]
	internal sealed partial class UpgradesSlide : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
	{
		internal Store store;

		public UpgradesSlide(Store self_)
		{
			 store = self_;
		}

		public
		override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
		{
			// Each call builds a fresh enumerator that shares the same store.
			return (System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds>)new Store.UpgradesSlide.UpgradesSlideEnumerator(store);
		}

		[System.Serializable]
		internal sealed partial class UpgradesSlideEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
		{
			internal float wrapBelowX;

			internal UnityEngine.Vector3 wrapBelowPos;

			internal float wrapAboveX;

			internal UnityEngine.Vector3 wrapAbovePos;

			internal Store store;

			public UpgradesSlideEnumerator(Store self_)
			{
				 store = self_;
			}
		}
	}
}
