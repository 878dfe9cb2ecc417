/*
 * Drives a store screen's tab bar and the item carousel of its first tab, all by polling fields
 * every frame. Each Update, Obsluga reads one-shot flags set outside this code (the requested tab
 * in PodstrId, plus info, Select, Kup, Wprzod and WTyl) and switches which panels, buttons and
 * labels are active. Update then starts fresh coroutines for the tab handlers, Player being the
 * one for tab 1. PlayerId is the item requested, PlaIdW the item last drawn, and each tab's
 * LastIdWybrany field keeps its position between switches. Player redraws only when PlayerId and
 * PlaIdW differ, and wraps past either end of the list with a two-step slide.
 */
using UnityEngine;
using System.Collections;

public partial class Store : MonoBehaviour
{
    /// <summary>
    /// Runs in a fixed order each frame: Obsluga first, so the coroutines started after it see this
    /// frame's tab and PlayerId. Each StartCoroutine begins a new coroutine that runs synchronously
    /// up to its first yield. Player yields only while wrapping, so on most frames it finishes
    /// inside this call.
    /// </summary>
    public virtual void Update()
     {
         // Prawda is only a local true, so comparing a bool to it is the same as testing the bool
         // directly.
         var Prawda = true;
         Obsluga();
         StartCoroutine(Player());
         StartCoroutine(UpgradesF());
         StartCoroutine(PowerupsF());
         StartCoroutine(BankF());
         // Odswiez forces one full tab setup in Obsluga even when the tab has not changed. It is
         // cleared only after all four coroutines have started, so it lasts for one frame of
         // handling.
         if(Odswiez == Prawda)Odswiez = false;
         }

    /// <summary>
    /// Vector3 is a struct and localPosition returns a copy, so one axis is changed on a local copy
    /// and the whole vector is written back. Assigning to transform.localPosition.y directly would
    /// not compile.
    /// </summary>
    private static void SetLocalY(GameObject obj, float y)
    {
        Vector3 pos = obj.transform.localPosition;
        pos.y = y;
        obj.transform.localPosition = pos;
    }

    /// <summary>
    /// Uses the same copy, change and write-back steps as SetLocalY, for the x axis only.
    /// </summary>
    private static void SetLocalX(GameObject obj, float x)
    {
        Vector3 pos = obj.transform.localPosition;
        pos.x = x;
        obj.transform.localPosition = pos;
    }

    /// <summary>
    /// Each action arrives as a field flag, and this method clears the flag as it handles it, so
    /// one press acts once.
    /// </summary>
    public virtual void Obsluga ()//Btn L R
        {
                var Prawda = true;
            // Tab setup runs when PodstrId, the requested tab, differs from WybrId, the tab last
            // set up, or on a forced refresh. An id outside 1–4 matches no branch and leaves
            // WybrId unchanged, so this test keeps passing every frame.
            if(PodstrId != WybrId || Odswiez == Prawda)
            {
            if(PodstrId == 1)
            {
                
            // On a tab change, ZamykOpis is started whenever the OpisObj panel is active.
            if(OpisObj.activeSelf == Prawda)StartCoroutine(ZamykOpis());
            infoBtn.SetActive(true);
            TloCena.SetActive(true);
            // Tabs 1–3 place btnRight and btnLight at y 2.192839, while tab 4 uses the lower
            // 2.09526.
            SetLocalY(btnRight, 2.192839f); 
            SetLocalY(btnLight, 2.192839f);
            // Restores the item this tab showed last, so leaving the tab and coming back keeps its
            // position.
            PlayerId = LastIdWybrany1;
            // A PlaIdW of 100 differs from the ids 1–10 handled by Player, so Player sees a
            // mismatch and redraws the item on this same frame.
            PlaIdW = 100;
            // One content panel is made active per tab. The others are switched off explicitly
            // because the previous tab may have left any of them on.
            PlayerKont.SetActive(true);
            PowerUps.SetActive(false);
            Upgrades.SetActive(false);
            BankIos.SetActive(false);
            BankAndroid.SetActive(false);
            WybrId = 1;
            // Only the other three tab backgrounds are reset to ColorNiez. This tab's own Tlo1
            // color is not set here.
            Tlo2.color = ColorNiez;
            Tlo3.color = ColorNiez;
            Tlo4.color = ColorNiez;
             // Prostokat slides over 0.2 s to the x of tab 1. Tabs 2–4 use -0.1024563, 0.1149854
             // and 0.3212726.
             iTween.MoveTo(Prostokat, iTween.Hash("x",-0.3171988f, "time", 0.2f, "islocal",true,  "easetype",  "easeOutQuad"));
            }
            if(PodstrId == 2)
            {
                if(OpisObj.activeSelf == Prawda)StartCoroutine(ZamykOpis());
                SetLocalY(btnRight, 2.192839f); 
                SetLocalY(btnLight, 2.192839f);
                infoBtn.SetActive(true);
                TloCena.SetActive(true);
                // Follows the tab 1 pattern, with PowerUps as the active panel and the id restored
                // from LastIdWybrany2.
                PlayerId = LastIdWybrany2;
                PlaIdW = 100;
                PlayerKont.SetActive(false);
                PowerUps.SetActive(true);
                Upgrades.SetActive(false);
                BankIos.SetActive(false);
                BankAndroid.SetActive(false);
                WybrId = 2;
                Tlo1.color = ColorNiez;
                Tlo3.color = ColorNiez;
                Tlo4.color = ColorNiez;
             iTween.MoveTo(Prostokat, iTween.Hash("x",-0.1024563f, "time", 0.2f, "islocal",true,  "easetype",  "easeOutQuad"));
            }
            if(PodstrId == 3)
            {
                if(OpisObj.activeSelf == Prawda)StartCoroutine(ZamykOpis());
                 SetLocalY(btnRight, 2.192839f); 
                 SetLocalY(btnLight, 2.192839f);
                infoBtn.SetActive(true);
                TloCena.SetActive(true);
                // Follows the same pattern with Upgrades active, taking the id from
                // LastIdWybrany3.
                PlayerId = LastIdWybrany3;
                PlaIdW = 100;
                PlayerKont.SetActive(false);
                PowerUps.SetActive(false);
                Upgrades.SetActive(true);
                BankIos.SetActive(false);
                BankAndroid.SetActive(false);
                WybrId = 3;
                Tlo2.color = ColorNiez;
                Tlo1.color = ColorNiez;
                Tlo4.color = ColorNiez;
             iTween.MoveTo(Prostokat, iTween.Hash("x",0.1149854f, "time", 0.2f, "islocal",true,  "easetype",  "easeOutQuad"));
            }
            if(PodstrId == 4)
            {
                if(OpisObj.activeSelf == Prawda)StartCoroutine(ZamykOpis());
                SetLocalY(btnRight, 2.09526f); 
                SetLocalY(btnLight, 2.09526f);
                // This tab has no price background, info button, lock or stars, so they are hidden
                // here directly.
                TloCena.SetActive(false);
                infoBtn.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                // Unlike tabs 1–3, this tab does not reset PlaIdW.
                PlayerId = LastIdWybrany4;
                // The platform flag OrgS.AndroidWer picks the bank panel: false shows BankIos and
                // true shows BankAndroid.
                if(OrgS.AndroidWer == false)
                {
                PlayerKont.SetActive(false);
                PowerUps.SetActive(false);
                Upgrades.SetActive(false);
                BankIos.SetActive(true);
                BankAndroid.SetActive(false);
                }
                else
                {
                PlayerKont.SetActive(false);
                PowerUps.SetActive(false);
                Upgrades.SetActive(false);
                BankIos.SetActive(false);
                BankAndroid.SetActive(true);
                }
                WybrId = 4;
                Tlo2.color = ColorNiez;
                Tlo1.color = ColorNiez;
                Tlo3.color = ColorNiez;
             iTween.MoveTo(Prostokat, iTween.Hash("x",0.3212726f, "time", 0.2f, "islocal",true,  "easetype",  "easeOutQuad"));
            }
            }
            // The description panel is first placed at y -1.32 and then tweened up to -0.0550997
            // over 0.2 s. This way the slide always starts from the same point, wherever the panel
            // was left.
            if(info == Prawda)
            {
                info = false;
                OpisObj.SetActive(true);
                SetLocalY(OpisObj, -1.32f);
                iTween.MoveTo(OpisObj, iTween.Hash("y",-0.0550997f, "time", 0.2f, "islocal",true,  "easetype",  "easeOutQuad"));
            }
            
            if(Select == Prawda)
            {
               Select = false;
              // Selection uses PlayerId as it stands after any tab switch made earlier in this
              // call.
              SelectedGotIt(PlayerId);
            }
            if(Kup == Prawda)
            {
                Kup = false;
                // A buy runs four handlers in this order, passing the current PlayerId to all but
                // GdyToJestWersjaLite. All four are called on every buy.
                Player_GdyMojLewelExpiraneJestOkiMamkaseLubNie(PlayerId);
                Player_GdyMojLewelExpiranceJestZaMalyImamKaseLubNie(PlayerId);
                GdyToJestWersjaLite();
                GdyAndroid_MojLewelExpjestZaMaly_gdy_mam_kase_androidowa_lub_nie(PlayerId);
            }
            
            // Forward and back only step PlayerId and store it as the current tab's last id, with
            // no range check here. On tab 1, Player wraps ids that fall out of range: stepping
            // back from 1 gives 0, which Player turns into 10.
            if(Wprzod == Prawda)
            {
            Wprzod = false;
            PlayerId ++;
                if(PodstrId == 1)LastIdWybrany1 = PlayerId;
                if(PodstrId == 2)LastIdWybrany2 = PlayerId;
                if(PodstrId == 3)LastIdWybrany3 = PlayerId;
                if(PodstrId == 4)LastIdWybrany4 = PlayerId;
            }
            if(WTyl == Prawda)
            {
                WTyl = false;
                PlayerId --;
                 if(PodstrId == 1)LastIdWybrany1 = PlayerId;
                if(PodstrId == 2)LastIdWybrany2 = PlayerId;
                if(PodstrId == 3)LastIdWybrany3 = PlayerId;
                if(PodstrId == 4)LastIdWybrany4 = PlayerId;
            }
     }
     
     /// <summary>
     /// Redraws the tab 1 carousel when PlayerId differs from PlaIdW. Update starts a new instance
     /// every frame, so PlaIdW is updated before any yield. Instances started on later frames then
     /// find no mismatch and do nothing.
     /// </summary>
     public virtual IEnumerator Player()
     {
    if(PlayerId != PlaIdW && PodstrId == 1)
    {
            // Wrap past the first item. The list overshoots to x 1.536372, then after 0.2 s jumps
            // past the last item to -17.10761, and PlayerId becomes 10. The PlayerId == 10 test
            // further down this same run then slides the list in to item 10.
            if(PlayerId <= 0)
            {
                // Recording the out-of-range id before yielding keeps the instances started during
                // the 0.2 s wait from entering this branch again.
                PlaIdW = PlayerId;
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",1.536372f, "time", 0.2f, "islocal",true,  "easetype",  "spring"));
                yield return new WaitForSeconds(0.2f);
                SetLocalX(PlyerListfa, -17.10761f);
                PlayerId = 10;
            }

            if(PlayerId == 1)
            {
                // Each item branch first hides the buy, got-it, unlock and select controls, the
                // lock and stars 1–4. Nothing left from the previous item stays on unless
                // ObslugaBtnowLebeliCenItd turns it on for the new id.
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 1;
                 // ObjOpis and ObjTytul are indexed directly by the id, so for this tab they need
                 // entries up to index 10.
                 OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                // Each item has its own list x, reached by a 0.4 s spring tween. Item 1 sits at
                // about 0 and later items sit at more negative x.
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",0.0006904065f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                // Called last, after the labels are set and the tween has started.
                ObslugaBtnowLebeliCenItd(PlayerId);
             }
            if(PlayerId == 2)
            {
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 2;
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",-1.523303f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                ObslugaBtnowLebeliCenItd(PlayerId);
             }
              if(PlayerId == 3)
            {
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 3;
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",-2.977234f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                ObslugaBtnowLebeliCenItd(PlayerId);
             }
            if(PlayerId == 4)
            {
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 4;
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",-4.858008f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                ObslugaBtnowLebeliCenItd(PlayerId);
             }
             if(PlayerId == 5)
            {
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 5;
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",-7.007676f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                ObslugaBtnowLebeliCenItd(PlayerId);
             }
              if(PlayerId == 6) 
            {
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 6;
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",-9.196477f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                ObslugaBtnowLebeliCenItd(PlayerId);
             }  
            if(PlayerId == 7)
            {
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 7;
                 OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",-11.49518f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                ObslugaBtnowLebeliCenItd(PlayerId);
             }
            if(PlayerId == 8)
            {
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 8;
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",-12.83858f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                ObslugaBtnowLebeliCenItd(PlayerId);
             }
            if(PlayerId == 9)
            {
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 9;
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",-14.09242f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                ObslugaBtnowLebeliCenItd(PlayerId);
             }   
            // Besides normal navigation, this branch also finishes the backward wrap within the
            // same coroutine run.
            if(PlayerId == 10)
            {
                KupLebel.SetActive(false);
                GotIt.SetActive(false);
                UnlockEarly.SetActive(false);
                UnlockErlAndroid.SetActive(false);
                UnlockMision.SetActive(false);
                BtnKupObj.SetActive(false);
                BtnSelectObj.SetActive(false);
                LExpLock.SetActive(false);
                Gwiazdki[1].SetActive(false);
                Gwiazdki[2].SetActive(false);
                Gwiazdki[3].SetActive(false);
                Gwiazdki[4].SetActive(false);
                PlaIdW = 10;
                OpisLabel.text = ObjOpis[PlayerId];
                TytulLabel.text = ObjTytul[PlayerId];
                iTween.MoveTo(PlyerListfa, iTween.Hash("x",-15.55523f, "time", 0.4f, "islocal",true,  "easetype",  "spring"));
                ObslugaBtnowLebeliCenItd(PlayerId);
             }     
            
            // Wrap past the last item. The list slides to -17.10761, waits 0.23 s, snaps to
            // 1.093217 and sets PlayerId to 1. The == 1 test has already run, so the next frame's
            // instance draws item 1: it sees PlayerId 1 against PlaIdW 11 and slides the list to
            // 0.0006904065.
            if(PlayerId >= 11)
             {
             // As in the backward wrap, PlaIdW takes the out-of-range id before yielding, so later
             // instances skip this branch during the wait.
             PlaIdW = PlayerId;
             iTween.MoveTo(PlyerListfa, iTween.Hash("x",-17.10761f, "time", 0.2f, "islocal",true,  "easetype",  "spring"));
             yield return new WaitForSeconds(0.23f);
             SetLocalX(PlyerListfa, 1.093217f);
             PlayerId = 1;
             }
      
           
        }
    }
}
