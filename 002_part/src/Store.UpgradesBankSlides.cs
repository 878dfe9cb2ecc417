/*
 * Runs two wrap-around carousels in the store as generator enumerators that Unity can step as
 * coroutines. One slides the Upgrades strip between PlayerId slots 21–27; the other slides BankIos
 * or BankAndroid between slots 31 and 32. Each MoveNext compares store.PlayerId with store.PlaIdW
 * and checks store.PodstrId (3 for upgrades, 4 for the bank) to see whether anything changed. For
 * a slot in range it tweens the strip with iTween, hides the purchase objects and Gwiazdki, fills
 * OpisLabel and TytulLabel from ObjOpis and ObjTytul, and calls store.ObslugaBtnowLebeliCenItd. A
 * PlayerId below or above the range makes the code tween, yield a WaitForSeconds, snap the strip
 * to its far side and set PlayerId to the opposite end slot; the state number passed to Yield
 * decides which of these resumption steps the next MoveNext runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Store : MonoBehaviour
{
    internal sealed partial class UpgradesSlide : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal sealed partial class UpgradesSlideEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Returns true after storing a WaitForSeconds, so the coroutine runner waits and then
            /// calls again; false ends the run. Steps after a wait land in the case that matches
            /// the state number given to Yield.
            /// </summary>
            public override bool MoveNext()
            {
                // tak is always true, so each comparison against it is a plain boolean test.
                bool tak = true;
                switch (this._state)
                {
                    // First call: nothing to resume, so control drops into the selection checks
                    // below the switch.
                    case 0:
                        break;
                    // State 1 is set by YieldDefault(1) at every exit, so any call after the run
                    // has ended returns false at once.
                    case 1:
                        return false;
                    // Resumes 0.2 s after a PlayerId at or below 20 tweened PowerUps away.
                    // Upgrades is snapped to x -12.68942, the same x the above-range branch slides
                    // out to, and slot 27 is selected. SlideUpgrades then tweens the strip from
                    // there to slot 27 at -10.31539, so the strip seems to come in from its far
                    // end.
                    case 2:
                        this.wrapBelowX = -12.68942f;
                        // localPosition returns a Vector3 copy, so x is changed on the local copy
                        // and the whole vector is assigned back; setting x on the property
                        // directly would not move the transform.
                        this.wrapBelowPos = this.store.Upgrades.transform.localPosition;
                        this.wrapBelowPos.x = this.wrapBelowX;
                        this.store.Upgrades.transform.localPosition = this.wrapBelowPos;
                        this.store.PlayerId = 27;
                        return this.SlideUpgrades();
                    // Resumes 0.24 s after an above-range slide. Upgrades is snapped to x
                    // 1.093217, right of slot 21 at about 0.0007, and PlayerId becomes 21. PlaIdW
                    // still holds the above-range id, so a later run on page 3 treats 21 as a new
                    // selection and slides to it.
                    case 3:
                        this.wrapAboveX = 1.093217f;
                        this.wrapAbovePos = this.store.Upgrades.transform.localPosition;
                        this.wrapAbovePos.x = this.wrapAboveX;
                        this.store.Upgrades.transform.localPosition = this.wrapAbovePos;
                        this.store.PlayerId = 21;
                        // Moves to state 1 and returns false, which ends this run.
                        this.YieldDefault(1);
                        return false;
                }
                // Leaves unless the selection changed while PodstrId is 3, or Odswiez is set.
                // Example: PlayerId 24 with PlaIdW 24 and Odswiez false ends here; the same
                // PlayerId with Odswiez true goes on.
                if ((this.store.PlayerId == this.store.PlaIdW || this.store.PodstrId != 3) && this.store.Odswiez != tak)
                {
                    this.YieldDefault(1);
                    return false;
                }
                // Refresh path. Because every slide branch below also requires !Odswiez, a refresh
                // only reruns this handler and then ends through the last lines of SlideUpgrades.
                if (this.store.Odswiez == tak)
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                // A PlayerId of 20 or less lies left of the upgrade slots. It is recorded in
                // PlaIdW, PowerUps is tweened to x 1.536372 over 0.2 s, and the run waits the same
                // 0.2 s before the state 2 wrap.
                if (this.store.PlayerId <= 20 && !this.store.Odswiez)
                {
                    this.store.PlaIdW = this.store.PlayerId;
                    iTween.MoveTo(this.store.PowerUps, new Hash() { { "x", 1.536372f }, { "time", 0.2f }, { "islocal", true }, { "easetype", "spring" } });
                    // Stores state 2 so the next MoveNext runs the wrap-to-27 step; the returned
                    // true makes the runner wait on the WaitForSeconds.
                    return this.Yield(2, new WaitForSeconds(0.2f));
                }
                return this.SlideUpgrades();
            }

            /// <summary>
            /// Maps PlayerId 21–27 to fixed x positions of Upgrades and shows that item; 28 and
            /// above starts the wrap back to 21. Its return value becomes MoveNext's result.
            /// </summary>
            private bool SlideUpgrades()
            {
                // Each slot block does the same steps with its own target x. It hides the buy,
                // unlock and select objects and Gwiazdki 1–4 (index 0 is left alone, so the array
                // needs at least five entries), stores the slot in PlaIdW, fills the labels from
                // ObjOpis and ObjTytul (both need an entry at 27), starts a 0.4 s spring tween and
                // calls the handler.
                if (this.store.PlayerId == 21 && !this.store.Odswiez)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.PlaIdW = 21;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    // Slot 21 sits at x ≈ 0.0007, effectively the origin. Later slots lie further
                    // left at uneven steps of roughly 1.45 to 2.15: for example 21→22 is 1.524 and
                    // 24→25 is 2.150.
                    iTween.MoveTo(this.store.Upgrades, new Hash() { { "x", 0.0006904065f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                if (this.store.PlayerId == 22 && !this.store.Odswiez)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.PlaIdW = 22;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    // Slot 22 target: x -1.523303, 1.524 left of slot 21.
                    iTween.MoveTo(this.store.Upgrades, new Hash() { { "x", -1.523303f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                if (this.store.PlayerId == 23 && !this.store.Odswiez)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.PlaIdW = 23;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    // Slot 23 target: x -2.977234, 1.454 left of slot 22.
                    iTween.MoveTo(this.store.Upgrades, new Hash() { { "x", -2.977234f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                if (this.store.PlayerId == 24 && !this.store.Odswiez)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.PlaIdW = 24;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    // Slot 24 target: x -4.858008, 1.881 left of slot 23.
                    iTween.MoveTo(this.store.Upgrades, new Hash() { { "x", -4.858008f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                if (this.store.PlayerId == 25 && !this.store.Odswiez)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.PlaIdW = 25;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    // Slot 25 target: x -7.007676, 2.150 left of slot 24.
                    iTween.MoveTo(this.store.Upgrades, new Hash() { { "x", -7.007676f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                if (this.store.PlayerId == 26 && !this.store.Odswiez)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.PlaIdW = 26;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    // Slot 26 target: x -8.785682, 1.778 left of slot 25.
                    iTween.MoveTo(this.store.Upgrades, new Hash() { { "x", -8.785682f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                if (this.store.PlayerId == 27 && !this.store.Odswiez)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.PlaIdW = 27;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    // Slot 27 target: x -10.31539. It is also the end point of the state 2 wrap,
                    // which starts from -12.68942.
                    iTween.MoveTo(this.store.Upgrades, new Hash() { { "x", -10.31539f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                // Past the last slot: the id is recorded and the strip slides out to -12.68942 in
                // 0.1 s. The 0.24 s wait outlasts the tween before state 3 snaps the strip to the
                // other side.
                if (this.store.PlayerId >= 28 && !this.store.Odswiez)
                {
                    this.store.PlaIdW = this.store.PlayerId;
                    iTween.MoveTo(this.store.Upgrades, new Hash() { { "x", -12.68942f }, { "time", 0.1f }, { "islocal", true }, { "easetype", "spring" } });
                    return this.Yield(3, new WaitForSeconds(0.24f));
                }
                // Reached on refresh or when no branch yielded; the run ends.
                this.YieldDefault(1);
                return false;
            }
        }
    }

    /// <summary>
    /// Generator for the bank carousel. Each GetEnumerator call builds a fresh enumerator on the
    /// same Store, so every run starts at state 0 with new position fields.
    /// </summary>
    [Serializable]
    internal sealed class BankScroll : Boo.Lang.GenericGenerator<WaitForSeconds>
    {
        internal Store store;

        public BankScroll(Store self_)
        {
            this.store = self_;
        }

        /// <summary>
        /// The Store passed to the constructor is handed on, so the enumerator reads and writes the
        /// live store fields.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
            => new Store.BankScroll.BankScrollEnumerator(this.store);

        /// <summary>
        /// Same wrap-around scheme as the upgrades enumerator, but with only two slots (31 and 32)
        /// and no Odswiez branch. store.OrgS.AndroidWer chooses whether BankIos or BankAndroid
        /// moves.
        /// </summary>
        [Serializable]
        internal sealed class BankScrollEnumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, IEnumerator
        {
            /// <summary>
            /// Scratch values for the snaps: iosStart* and iosEnd* are used by states 2 and 3,
            /// android* by states 4 and 5. Each position vector is copied, edited and assigned back
            /// because localPosition is a struct property.
            /// </summary>
            internal float iosStartX;

            internal Vector3 iosStartPos;

            internal float iosEndX;

            internal Vector3 iosEndPos;

            internal float androidStartX;

            internal Vector3 androidStartPos;

            internal float androidEndX;

            internal Vector3 androidEndPos;

            internal Store store;

            public BankScrollEnumerator(Store self_)
            {
                this.store = self_;
            }

            /// <summary>
            /// States 2 and 3 finish the iOS wraps and states 4 and 5 the Android ones. On state 0,
            /// routing decides which strip handles the current PlayerId.
            /// </summary>
            public override bool MoveNext()
            {
                bool tak = true;
                switch (this._state)
                {
                    case 0:
                        break;
                    case 1:
                        return false;
                    // Resumes after a below-range iOS tween. BankIos is snapped to x -4.178004,
                    // just left of slot 32 at -2.641337, and slot 32 is selected so ShowIosBank
                    // slides it in.
                    case 2:
                        this.iosStartX = -4.178004f;
                        this.iosStartPos = this.store.BankIos.transform.localPosition;
                        this.iosStartPos.x = this.iosStartX;
                        this.store.BankIos.transform.localPosition = this.iosStartPos;
                        this.store.PlayerId = 32;
                        return this.ShowIosBank(tak);
                    // Resumes after an above-range iOS slide-out to -4.2941. BankIos is snapped to
                    // x 1.57972, right of slot 31 at 0.0129, and slot 31 is selected. The iOS path
                    // needs AndroidWer false, so the SlideAndroidBank call ends the run unless
                    // that flag changed during the wait.
                    case 3:
                        this.iosEndX = 1.57972f;
                        this.iosEndPos = this.store.BankIos.transform.localPosition;
                        this.iosEndPos.x = this.iosEndX;
                        this.store.BankIos.transform.localPosition = this.iosEndPos;
                        this.store.PlayerId = 31;
                        return this.SlideAndroidBank(tak);
                    // Android counterpart of state 2: BankAndroid is snapped left of slot 32, and
                    // ShowAndroidBank slides it in.
                    case 4:
                        this.androidStartX = -4.178004f;
                        this.androidStartPos = this.store.BankAndroid.transform.localPosition;
                        this.androidStartPos.x = this.androidStartX;
                        this.store.BankAndroid.transform.localPosition = this.androidStartPos;
                        this.store.PlayerId = 32;
                        return this.ShowAndroidBank();
                    // Android counterpart of state 3: BankAndroid is snapped to x 1.57972, slot 31
                    // is selected and the run ends.
                    case 5:
                        this.androidEndX = 1.57972f;
                        this.androidEndPos = this.store.BankAndroid.transform.localPosition;
                        this.androidEndPos.x = this.androidEndX;
                        this.store.BankAndroid.transform.localPosition = this.androidEndPos;
                        this.store.PlayerId = 31;
                        this.YieldDefault(1);
                        return false;
                }
                // An unchanged selection, a PodstrId other than 4, or an Android build goes to
                // SlideAndroidBank. That method slides only when the selection changed on page 4
                // with AndroidWer true, and otherwise ends, so the iOS code below runs only when
                // all three checks are false.
                if (this.store.PlayerId == this.store.PlaIdW || this.store.PodstrId != 4 || this.store.OrgS.AndroidWer)
                {
                    return this.SlideAndroidBank(tak);
                }
                // Left of the bank slots: the id is recorded, BankIos is tweened right to x
                // 1.610938 over 0.2 s, and the run waits before the state 2 snap.
                if (this.store.PlayerId <= 30)
                {
                    this.store.PlaIdW = this.store.PlayerId;
                    iTween.MoveTo(this.store.BankIos, new Hash() { { "x", 1.610938f }, { "time", 0.2f }, { "islocal", true }, { "easetype", "spring" } });
                    return this.Yield(2, new WaitForSeconds(0.2f));
                }
                return this.ShowIosBank(tak);
            }

            /// <summary>
            /// Maps slots 31 and 32 to BankIos x 0.0129 and -2.641337. Unlike the Android path, it
            /// also shows panel1–3 for slot 31 and hides them for 32. tak is only passed on to
            /// SlideAndroidBank.
            /// </summary>
            private bool ShowIosBank(bool tak)
            {
                if (this.store.PlayerId == 31)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.panel1.SetActive(true);
                    this.store.panel2.SetActive(true);
                    this.store.panel3.SetActive(true);
                    this.store.PlaIdW = 31;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    iTween.MoveTo(this.store.BankIos, new Hash() { { "x", 0.01289744f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                if (this.store.PlayerId == 32)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.panel1.SetActive(false);
                    this.store.panel2.SetActive(false);
                    this.store.panel3.SetActive(false);
                    this.store.PlaIdW = 32;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    iTween.MoveTo(this.store.BankIos, new Hash() { { "x", -2.641337f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                // Right of the bank slots: BankIos slides out to -4.2941 in 0.1 s, and the 0.24 s
                // wait precedes the state 3 snap.
                if (this.store.PlayerId >= 33)
                {
                    this.store.PlaIdW = this.store.PlayerId;
                    iTween.MoveTo(this.store.BankIos, new Hash() { { "x", -4.2941f }, { "time", 0.1f }, { "islocal", true }, { "easetype", "spring" } });
                    return this.Yield(3, new WaitForSeconds(0.24f));
                }
                // For slots 31 and 32, PlaIdW was just set to PlayerId, so SlideAndroidBank's
                // first check fails and the run ends.
                return this.SlideAndroidBank(tak);
            }

            /// <summary>
            /// Entry for the Android strip and the common exit for both bank paths. It slides only
            /// if the selection changed, PodstrId is 4 and AndroidWer is true.
            /// </summary>
            private bool SlideAndroidBank(bool tak)
            {
                if (this.store.PlayerId != this.store.PlaIdW && this.store.PodstrId == 4)
                {
                    if (this.store.OrgS.AndroidWer == tak)
                    {
                        if (this.store.PlayerId <= 30)
                        {
                            this.store.PlaIdW = this.store.PlayerId;
                            iTween.MoveTo(this.store.BankAndroid, new Hash() { { "x", 1.610938f }, { "time", 0.2f }, { "islocal", true }, { "easetype", "spring" } });
                            // Stores state 4 so the next call snaps BankAndroid and selects slot
                            // 32.
                            return this.Yield(4, new WaitForSeconds(0.2f));
                        }
                        return this.ShowAndroidBank();
                    }
                }
                this.YieldDefault(1);
                return false;
            }

            /// <summary>
            /// Mirrors ShowIosBank on BankAndroid with the same slot positions, but without the
            /// panel toggles. It ends directly instead of going through SlideAndroidBank.
            /// </summary>
            private bool ShowAndroidBank()
            {
                if (this.store.PlayerId == 31)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.PlaIdW = 31;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    iTween.MoveTo(this.store.BankAndroid, new Hash() { { "x", 0.01289744f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                if (this.store.PlayerId == 32)
                {
                    this.store.KupLebel.SetActive(false);
                    this.store.GotIt.SetActive(false);
                    this.store.UnlockEarly.SetActive(false);
                    this.store.UnlockErlAndroid.SetActive(false);
                    this.store.UnlockMision.SetActive(false);
                    this.store.BtnKupObj.SetActive(false);
                    this.store.BtnSelectObj.SetActive(false);
                    this.store.LExpLock.SetActive(false);
                    this.store.Gwiazdki[1].SetActive(false);
                    this.store.Gwiazdki[2].SetActive(false);
                    this.store.Gwiazdki[3].SetActive(false);
                    this.store.Gwiazdki[4].SetActive(false);
                    this.store.PlaIdW = 32;
                    this.store.OpisLabel.text = this.store.ObjOpis[this.store.PlayerId];
                    this.store.TytulLabel.text = this.store.ObjTytul[this.store.PlayerId];
                    iTween.MoveTo(this.store.BankAndroid, new Hash() { { "x", -2.641337f }, { "time", 0.4f }, { "islocal", true }, { "easetype", "spring" } });
                    this.store.ObslugaBtnowLebeliCenItd(this.store.PlayerId);
                }
                if (this.store.PlayerId >= 33)
                {
                    this.store.PlaIdW = this.store.PlayerId;
                    iTween.MoveTo(this.store.BankAndroid, new Hash() { { "x", -4.2941f }, { "time", 0.1f }, { "islocal", true }, { "easetype", "spring" } });
                    // Stores state 5 so the next call snaps BankAndroid to the right side and
                    // selects slot 31.
                    return this.Yield(5, new WaitForSeconds(0.24f));
                }
                this.YieldDefault(1);
                return false;
            }
        }
    }
}
