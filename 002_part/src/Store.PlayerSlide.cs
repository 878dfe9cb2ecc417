/*
 * Defines a coroutine that slides a horizontal player list to the entry matching Store.PlayerId,
 * written as a hand-rolled state machine on Boo's GenericGenerator instead of a C# iterator. Each
 * MoveNext either finishes, or starts an iTween move and yields a WaitForSeconds so Unity resumes
 * it after the tween. Ids 1 to 10 each map to a fixed local x, and the step also resets the buy,
 * unlock and star widgets, fills the title and description labels, and hands the id to
 * ObslugaBtnowLebeliCenItd. Ids at or below 0 and at or above 11 wrap around to the other end in
 * two steps. The powerups slide class follows the same generator pattern and keeps its own scratch
 * fields.
 */
using System.Collections;
using Boo.Lang;
using UnityEngine;


public partial class Store : MonoBehaviour
{
    internal sealed partial class PlayerSlide : GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class PlayerSlideEnumerator
            : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Advances the slide by one step, with _state choosing the step. Returning true hands
            /// Unity a WaitForSeconds to wait on before the next call. Returning false ends the
            /// coroutine. Every exit that returns false first calls YieldDefault(1), so any later
            /// call lands in case 1 and also returns false.
            /// </summary>
            public override bool MoveNext()
            {
                // States 2 and 3 are only set by the two Yield calls below, so they are the resume
                // points after the wrap-around waits. Any other value runs the default branch,
                // which is the entry step.
                switch (_state)
                {
                    // Terminal state: the slide has already finished.
                    case 1:
                        return false;
                    // Resumes 0.2 s after the move past the first entry (x 1.536372). The list is
                    // snapped straight to -17.10761, which lies beyond entry 10's x of -15.55523.
                    // PlayerId becomes 10, and the break falls into the per-id chain, which
                    // animates from there to entry 10. For example, id 0 wraps to id 10.
                    case 2:
                        // localPosition returns a Vector3 copy, so x is changed on the stored copy
                        // and the whole vector is written back.
                        wrapBelowX = -17.10761f;
                        wrapBelowPos = store.PlyerListfa.transform.localPosition;
                        wrapBelowPos.x = wrapBelowX;
                        store.PlyerListfa.transform.localPosition = wrapBelowPos;
                        store.PlayerId = 10;
                        break;
                    // Resumes 0.23 s after the move past entry 10. The list is snapped to x
                    // 1.093217 and PlayerId is set to 1. Unlike case 2, this case does not break
                    // into the chain: it finishes straight away, so the entry-1 labels and widgets
                    // are not set up here.
                    case 3:
                        wrapAboveX = 1.093217f;
                        wrapAbovePos = store.PlyerListfa.transform.localPosition;
                        wrapAbovePos.x = wrapAboveX;
                        store.PlyerListfa.transform.localPosition = wrapAbovePos;
                        store.PlayerId = 1;
                        YieldDefault(1);
                        return false;
                    // Entry step: there is nothing to do when the requested id is already the one
                    // on screen (PlaIdW), or when PodstrId is anything but 1.
                    default:
                        if (store.PlayerId == store.PlaIdW || store.PodstrId != 1)
                        {
                            YieldDefault(1);
                            return false;
                        }
                        // An id of 0 or below means the user scrolled before the first entry.
                        // PlaIdW takes the raw id so the guard above sees the change. The list
                        // then springs past entry 1's position toward 1.536372, and the run
                        // resumes in case 2 once the 0.2 s move is over.
                        if (store.PlayerId <= 0)
                        {
                            store.PlaIdW = store.PlayerId;
                            GameObject list = store.PlyerListfa;
                            // iTween reads its options from this hashtable: target x, duration in
                            // seconds, whether the move is in local space, and the easing curve.
                            // The same four keys are used for every move in this method.
                            Hash args = new Hash();
                            args.Add("x", 1.536372f);
                            args.Add("time", 0.2f);
                            args.Add("islocal", true);
                            args.Add("easetype", "spring");
                            iTween.MoveTo(list, args);
                            return Yield(2, new WaitForSeconds(0.2f));
                        }
                        break;
                }
                // Ids 1 to 10 each have an identical block that differs only in PlaIdW and the
                // target x. Each block tests equality and none of its own lines changes PlayerId,
                // so a given id matches at most one block.
                if (store.PlayerId == 1)
                {
                    // Hides the buy label, the unlock variants, the buy and select buttons, the
                    // lock widget and stars 1 to 4 before ObslugaBtnowLebeliCenItd is called with
                    // the new id. Star index 0 is never touched here.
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
                    // Records the id now on screen, so a repeat call with the same PlayerId stops
                    // at the entry guard.
                    store.PlaIdW = 1;
                    // Both label arrays are indexed by PlayerId, so for ids up to 10 they need at
                    // least 11 elements.
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Each id has its own hard-coded local x target, and the slide takes 0.4 s.
                    // Entry 1 sits near 0, and each later entry sits further negative, down to
                    // -15.55523 for entry 10.
                    args.Add("x", 0.0006904065f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                if (store.PlayerId == 2)
                {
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
                    store.PlaIdW = 2;
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Entry 2's target x is -1.523303, about 1.52 to the left of entry 1.
                    args.Add("x", -1.523303f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                if (store.PlayerId == 3)
                {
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
                    store.PlaIdW = 3;
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Entry 3 target. Its labels are assigned a second time after the move starts,
                    // using the same arrays and index as before.
                    args.Add("x", -2.977234f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                if (store.PlayerId == 4)
                {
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
                    store.PlaIdW = 4;
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Entry 4's target x is -4.858008.
                    args.Add("x", -4.858008f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                if (store.PlayerId == 5)
                {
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
                    store.PlaIdW = 5;
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Entry 5's target x is -7.007676.
                    args.Add("x", -7.007676f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                if (store.PlayerId == 6)
                {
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
                    store.PlaIdW = 6;
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Entry 6's target x is -9.196477.
                    args.Add("x", -9.196477f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                if (store.PlayerId == 7)
                {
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
                    store.PlaIdW = 7;
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Entry 7's target x is -11.49518.
                    args.Add("x", -11.49518f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                if (store.PlayerId == 8)
                {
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
                    store.PlaIdW = 8;
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Entry 8's target x is -12.83858.
                    args.Add("x", -12.83858f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                if (store.PlayerId == 9)
                {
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
                    store.PlaIdW = 9;
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Entry 9's target x is -14.09242.
                    args.Add("x", -14.09242f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                if (store.PlayerId == 10)
                {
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
                    store.PlaIdW = 10;
                    store.OpisLabel.text = store.ObjOpis[store.PlayerId];
                    store.TytulLabel.text = store.ObjTytul[store.PlayerId];
                    GameObject list = store.PlyerListfa;
                    Hash args = new Hash();
                    // Entry 10's target x is -15.55523. This is also where the wrap from id 0 or
                    // below ends up after case 2.
                    args.Add("x", -15.55523f);
                    args.Add("time", 0.4f);
                    args.Add("islocal", true);
                    args.Add("easetype", "spring");
                    iTween.MoveTo(list, args);
                    store.ObslugaBtnowLebeliCenItd(store.PlayerId);
                }
                // Reaching this point with an id below 11 means either one of the per-id blocks
                // has run, or the case-2 wrap has finished. Either way, the slide is done.
                if (store.PlayerId < 11)
                {
                    YieldDefault(1);
                    return false;
                }
                // An id of 11 or more means the user scrolled past entry 10. PlaIdW takes the raw
                // id, and the list springs past entry 10 to -17.10761, the same x that case 2
                // snaps to.
                store.PlaIdW = store.PlayerId;
                GameObject wrapList = store.PlyerListfa;
                Hash wrapArgs = new Hash();
                wrapArgs.Add("x", -17.10761f);
                wrapArgs.Add("time", 0.2f);
                wrapArgs.Add("islocal", true);
                wrapArgs.Add("easetype", "spring");
                iTween.MoveTo(wrapList, wrapArgs);
                // Waits 0.23 s, a little longer than the 0.2 s tween, and then continues in case
                // 3, which jumps the list to the first entry. For example, id 11 wraps to id 1.
                return Yield(3, new WaitForSeconds(0.23f));
            }

            /// <summary>
            /// Scratch pair for the case-2 snap: the target x and the localPosition copy that is
            /// edited and written back.
            /// </summary>
            internal float wrapBelowX;
            internal Vector3 wrapBelowPos;
            /// <summary>
            /// Scratch pair for the case-3 snap, used the same way as the pair above.
            /// </summary>
            internal float wrapAboveX;
            internal Vector3 wrapAbovePos;
            /// <summary>
            /// The Store whose widgets, ids and labels every step reads and writes. It is shared
            /// with the generator that created this enumerator.
            /// </summary>
            internal Store store;

            /// <summary>
            /// Each enumerator starts with the base class's initial state, so it begins at the
            /// entry step.
            /// </summary>
            public PlayerSlideEnumerator(Store self_)
            {
                store = self_;
            }
        }

        /// <summary>
        /// The owning Store, which is passed to every enumerator this generator creates.
        /// </summary>
        internal Store store;
        public PlayerSlide(Store self_) => store = self_;

        /// <summary>
        /// Each enumeration gets a fresh enumerator, so starting the slide again does not reuse the
        /// state or scratch fields of an earlier run.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Store.PlayerSlide.PlayerSlideEnumerator(store);
        }
    }

    [System.Serializable]
    internal sealed partial class PowerupsSlide : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// The owning Store, which is handed to each PowerupsSlideEnumerator.
        /// </summary>
        internal Store store;
        public PowerupsSlide(Store self_) => store = self_;

        /// <summary>
        /// Every enumeration builds a fresh PowerupsSlideEnumerator, so separate runs do not share state.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
        {
            return new Store.PowerupsSlide.PowerupsSlideEnumerator(store);
        }

        [System.Serializable]
        internal sealed partial class PowerupsSlideEnumerator
            : GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// wrapBelowX/wrapBelowPos and wrapAboveX/wrapAbovePos are scratch pairs for the two direct
            /// position writes, as in the player slide above. Each pair is a float x and the Vector3 read
            /// from localPosition, updated, and written back, because localPosition returns a copy.
            /// </summary>
            internal float wrapBelowX;
            internal Vector3 wrapBelowPos;
            internal float wrapAboveX;
            internal Vector3 wrapAbovePos;
            /// <summary>
            /// The Store this enumerator works on, set once by the constructor.
            /// </summary>
            internal Store store;

            /// <summary>
            /// Keeps the Store reference that GetEnumerator passes in, and does nothing else.
            /// </summary>
            public PowerupsSlideEnumerator(Store self_)
            {
                store = self_;
            }
        }
    }
}
