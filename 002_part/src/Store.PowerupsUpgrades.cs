/*
 * Slides the PowerUps or Upgrades strip along local x with iTween so it rests at a fixed position
 * for the item id in PlayerId, fills the title and description labels from ObjTytul and ObjOpis,
 * and passes the id to ObslugaBtnowLebeliCenItd to set up that item's buttons. PlaIdW holds the id
 * shown last, so a call does work only when the id changed while the matching page is open
 * (PodstrId 2 or 3), or when Odswiez asks for a refresh. Ids past either end of a page wrap: the
 * strip slides out, jumps to the other side and PlayerId becomes the item at the far end.
 * SelectedGotIt marks one item chosen in OrgS.WybranySPlayerObj and persists the store state.
 */
using UnityEngine;
using System.Collections;




public partial class Store : MonoBehaviour {
/// <summary>
/// Only the two wrap branches yield, so for ids 11 to 19 or a refresh the whole body runs when the
/// coroutine starts, with no frame delay.
/// </summary>
public virtual IEnumerator PowerupsF (){
bool ava = true;
// Runs for a new id on page 2, or for any id when Odswiez is true; an unchanged id on page 2 does
// nothing.
if(PlayerId!=PlaIdW && PodstrId==2 || Odswiez==ava){
// In refresh mode this is the only step taken, because every branch below also needs Odswiez
// false, so the strip stays where it is.
if(Odswiez==ava)
ObslugaBtnowLebeliCenItd(PlayerId);
// Wrap below the first item: slide right, jump to the far left, then select id 19. The id 19 block
// further down sees the new id and shows it within this same call.
if(PlayerId<=10&&!Odswiez){
PlaIdW = PlayerId;
iTween.MoveTo(PowerUps, new Hashtable(){{"x",1.536372f},{"time",0.2f},{"islocal",true},{"easetype","spring"}});
// The wait matches the 0.2 s tween, so the jump happens only after the slide-out has ended.
yield return new WaitForSeconds (0.2f);
var xd = -15.21483f;
Vector3 tempPos = PowerUps.transform.localPosition;
tempPos.x = xd;
PowerUps.transform.localPosition = tempPos;
PlayerId = 19;
}
// Each block for ids 11 to 19 hides every purchase and unlock control, fills the labels and moves
// the strip to that item's own x. The x values are not evenly spaced (for example 0.0007, -1.523,
// -2.977), so each id carries its own number.
if(PlayerId==11 && !Odswiez){
KupLebel.SetActive(false);
GotIt.SetActive(false);
UnlockEarly.SetActive(false);
UnlockErlAndroid.SetActive(false);
UnlockMision.SetActive(false);
BtnKupObj.SetActive(false);
BtnSelectObj.SetActive(false);
LExpLock.SetActive(false);
// Only Gwiazdki entries 1 to 4 are hidden here and entry 0 is left untouched, so the array needs
// at least five entries.
Gwiazdki[1].SetActive(false);
Gwiazdki[2].SetActive(false);
Gwiazdki[3].SetActive(false);
Gwiazdki[4].SetActive(false);
PlaIdW = 11;
// ObjOpis and ObjTytul are indexed by the raw id, so both must reach at least index 27 to serve
// the upgrade ids as well.
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(PowerUps, new Hashtable(){{"x",0.0006904065f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
// Called after the controls are hidden, so whatever this call turns back on is not switched off
// again.
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==12 && !Odswiez){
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
PlaIdW = 12;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(PowerUps, new Hashtable(){{"x",-1.523303f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==13 && !Odswiez){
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
PlaIdW = 13;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(PowerUps, new Hashtable(){{"x",-2.977234f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==14 && !Odswiez){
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
PlaIdW = 14;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(PowerUps, new Hashtable(){{"x",-4.858008f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==15 && !Odswiez){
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
PlaIdW = 15;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(PowerUps, new Hashtable(){{"x",-7.007676f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==16 && !Odswiez){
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
PlaIdW = 16;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(PowerUps, new Hashtable(){{"x",-8.870863f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==17 && !Odswiez){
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
PlaIdW = 17;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(PowerUps, new Hashtable(){{"x",-10.39308f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==18 && !Odswiez){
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
PlaIdW = 18;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(PowerUps, new Hashtable(){{"x",-11.9047f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==19 && !Odswiez){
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
PlaIdW = 19;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(PowerUps, new Hashtable(){{"x",-13.29058f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
// Wrap past the last item. The id 11 block comes earlier in the method, so it is skipped in this
// call. PlaIdW keeps the old id (for example 20), which differs from the new 11, so the next call
// on page 2 shows item 11.
if(PlayerId>=20 && !Odswiez){
PlaIdW = PlayerId;
iTween.MoveTo(PowerUps, new Hashtable(){{"x",-15.21483f},{"time",0.2f},{"islocal",true},{"easetype","spring"}});
// The wait of 0.23 s is a little longer than the 0.2 s tween, so the jump to the right side
// follows the slide-out.
yield return new WaitForSeconds (0.23f);
var xd = 1.093217f;
Vector3 tempPos = PowerUps.transform.localPosition;
tempPos.x = xd;
PowerUps.transform.localPosition = tempPos;
PlayerId = 11;
}
}
}
/// <summary>
/// Sets the flag at id to true. Every other flag is cleared unless its index appears in
/// OrgS.ObjOdbloNaStale. Example: with ObjOdbloNaStale holding 5 and id 3, flag 3 becomes true,
/// flag 5 keeps its value, and all the rest become false.
/// </summary>
public virtual void SelectedGotIt (float id){
bool xd = true;
for(var i=0; i<=OrgS.WybranySPlayerObj.Length-1; i=i+1){
// An int is compared with a float here, so an id with a fraction, such as 3.5, matches no index
// and sets no flag in this branch.
if(i==id){
OrgS.WybranySPlayerObj[(int)(float)(id)] = true;
}
else{bool mazakup=false;
// A linear scan of OrgS.ObjOdbloNaStale that sets mazakup when index i appears anywhere in it.
for(var j=0; j<=OrgS.ObjOdbloNaStale.Length-1; j=j+1){
if(OrgS.ObjOdbloNaStale[j]==i){mazakup=true;}
}
if(!mazakup){
OrgS.WybranySPlayerObj[(int)(float)(i)] = false;
}
else{
// For a listed index the write goes to the id entry and not to i, so the flag at i stays as it
// was.
OrgS.WybranySPlayerObj[(int)(float)(id)] = true;
}
}
}
// Hides the same controls that the item blocks hide, then shows only GotIt to confirm the choice.
KupLebel.SetActive(false);
GotIt.SetActive(false);
UnlockEarly.SetActive(false);
UnlockErlAndroid.SetActive(false);
UnlockMision.SetActive(false);
BtnKupObj.SetActive(false);
BtnSelectObj.SetActive(false);
LExpLock.SetActive(false);
GotIt.SetActive(true);
// Writes both flag arrays and the coin total through Save, so the choice is kept even though
// nothing is bought here.
Save.SaveBoolArray ("StorePlayerObj",OrgS.StorePlayerObj);
Save.SaveBoolArray ("WybranySPlayerObj",OrgS.WybranySPlayerObj);
Save.SaveFloat ("TotalCoins",OrgS.TotalCoins);
// The Android coin total is saved only when OrgS.AndroidWer is true.
if(OrgS.AndroidWer==xd)
Save.SaveFloat ("TotalAndroidCoins",OrgS.TotalAndroidCoins);
}
/// <summary>
/// Follows the same flow as PowerupsF, but for page 3, the Upgrades strip and ids 21 to 27.
/// </summary>
public virtual IEnumerator UpgradesF (){
bool auw = true;
if(PlayerId!=PlaIdW && PodstrId==3 || Odswiez==auw){
if(Odswiez==auw)
ObslugaBtnowLebeliCenItd(PlayerId);
// Wrap below the first upgrade: any id of 20 or less slides out, jumps to the left edge and
// becomes 27. The id 27 block below then shows it within this same call.
if(PlayerId<=20&&!Odswiez){
PlaIdW = PlayerId;
iTween.MoveTo(Upgrades, new Hashtable(){{"x",1.536372f},{"time",0.2f},{"islocal",true},{"easetype","spring"}});
yield return new WaitForSeconds (0.2f);
var xd = -12.68942f;
Vector3 tempPos = Upgrades.transform.localPosition;
tempPos.x = xd;
Upgrades.transform.localPosition = tempPos;
PlayerId = 27;
}
// The positions for ids 21 to 25 match those for 11 to 15. The positions for 26 and 27 differ
// slightly from those for 16 and 17.
if(PlayerId==21 && !Odswiez){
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
PlaIdW = 21;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(Upgrades, new Hashtable(){{"x",0.0006904065f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==22 && !Odswiez){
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
PlaIdW = 22;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(Upgrades, new Hashtable(){{"x",-1.523303f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==23 && !Odswiez){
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
PlaIdW = 23;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(Upgrades, new Hashtable(){{"x",-2.977234f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==24 && !Odswiez){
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
PlaIdW = 24;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(Upgrades, new Hashtable(){{"x",-4.858008f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==25 && !Odswiez){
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
PlaIdW = 25;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(Upgrades, new Hashtable(){{"x",-7.007676f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==26 && !Odswiez){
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
PlaIdW = 26;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(Upgrades, new Hashtable(){{"x",-8.785682f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
if(PlayerId==27 && !Odswiez){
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
PlaIdW = 27;
OpisLabel.text = ObjOpis[PlayerId];
TytulLabel.text = ObjTytul[PlayerId];
iTween.MoveTo(Upgrades, new Hashtable(){{"x",-10.31539f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
ObslugaBtnowLebeliCenItd(PlayerId);
}
// Wrap past the last upgrade. The id 21 block has already been passed, so item 21 appears on the
// next call, when PlaIdW still holds the old id.
if(PlayerId>=28 && !Odswiez){
PlaIdW = PlayerId;
// The slide-out takes only 0.1 s here, but the wait below is 0.24 s, so the strip stays off screen
// for a moment before it jumps back to the right side.
iTween.MoveTo(Upgrades, new Hashtable(){{"x",-12.68942f},{"time",0.1f},{"islocal",true},{"easetype","spring"}});
yield return new WaitForSeconds (0.24f);
var xd = 1.093217f;
Vector3 tempPos = Upgrades.transform.localPosition;
tempPos.x = xd;
Upgrades.transform.localPosition = tempPos;
PlayerId = 21;
}
}
}
}
