/*
 * Runs the store's bank carousel and the buy and unlock flow for store items. BankF runs as a
 * coroutine on page 4. It slides the bank panel for the current platform between two pages, 31 and
 * 32, using iTween. Ids below 31 wrap to 32 and ids above 32 wrap to 31. For pages 1 to 3,
 * ObslugaBtnowLebeliCenItd turns on the buy, unlock-early, mission-lock or owned controls for one
 * item, based on flags held in OrgS. The three purchase handlers check coins and flags, take the
 * price, mark the item owned and selected, and end in DzwiekKupowania, which plays the cash sound
 * and saves the arrays and coin totals.
 */
using System;
using System.Collections;
using Boo.Lang;
using UnityEngine;

public partial class Store : MonoBehaviour
{
	/// <summary>
	/// PlaIdW holds the last page handled, so the body runs only when PlayerId differs from it;
	/// repeated calls for the same page do nothing. OrgS.AndroidWer chooses between BankIos and
	/// BankAndroid.
	/// </summary>
	public virtual IEnumerator BankF()
	{
		if (PlayerId != PlaIdW && PodstrId == 4 && !OrgS.AndroidWer)
		{
			// Wrap from below. The panel slides off to the right, SetLocalX puts it at the far
			// left, and PlayerId becomes 32, so the page-32 block just below runs in this same
			// call. For example, PlayerId 30 moves the panel to x 1.61, then -4.18, then slides it
			// in to -2.64.
			if (PlayerId <= 30)
			{
				PlaIdW = PlayerId;
				
				iTween.MoveTo(BankIos, new Hash{{"x",1.610938f},{"time",0.2f},{"islocal",true},{"easetype","spring"}});
				yield return new WaitForSeconds(0.2f);

				SetLocalX(BankIos, -4.178004f);
				PlayerId = 32;				
			}
			
			// Every button and star (Gwiazdki 1 to 4; index 0 is left alone) is turned off first,
			// because ObslugaBtnowLebeliCenItd mostly only turns objects on. panel1 to panel3 are
			// shown on page 31 and hidden on page 32.
			if (PlayerId == 31)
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
				panel1.SetActive(true);
				panel2.SetActive(true);
				panel3.SetActive(true);
				PlaIdW = 31;
				OpisLabel.text = ObjOpis[PlayerId];
				TytulLabel.text = ObjTytul[PlayerId];
				iTween.MoveTo(BankIos, new Hash{{"x",0.01289744f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
				ObslugaBtnowLebeliCenItd(PlayerId);
			}
			if (PlayerId == 32)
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
				panel1.SetActive(false);
				panel2.SetActive(false);
				panel3.SetActive(false);
				PlaIdW = 32;
				OpisLabel.text = ObjOpis[PlayerId];
				TytulLabel.text = ObjTytul[PlayerId];
				iTween.MoveTo(BankIos, new Hash{{"x",-2.641337f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
				ObslugaBtnowLebeliCenItd(PlayerId);
			}
			// Wrap from above. The panel slides off to the left, jumps to x 1.58 on the right, and
			// PlayerId becomes 31. PlaIdW keeps the old id, 33 or more, and the page-31 check has
			// already been passed, so page 31 is drawn by a later BankF call, not this one.
			if (PlayerId >= 33)
			{
				PlaIdW = PlayerId;
				iTween.MoveTo(BankIos, new Hash{{"x",-4.2941f},{"time",0.1f},{"islocal",true},{"easetype","spring"}});
				// The 0.24 s wait outlasts the 0.1 s tween, so the slide finishes before the jump.
				yield return new WaitForSeconds(0.24f);

				SetLocalX(BankIos, 1.57972f);
				PlayerId = 31;				
			}
		}
		// Android runs the same steps on BankAndroid, but panel1 to panel3 are never toggled here.
		if (PlayerId != PlaIdW && PodstrId == 4 && OrgS.AndroidWer == true)
		{
			if (PlayerId <= 30)
			{
				PlaIdW = PlayerId;
				
				iTween.MoveTo(BankAndroid, new Hash{{"x",1.610938f},{"time",0.2f},{"islocal",true},{"easetype","spring"}});
				yield return new WaitForSeconds(0.2f);

				SetLocalX(BankAndroid, -4.178004f);
				PlayerId = 32;
				
			}
			
			if (PlayerId == 31)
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
				
				PlaIdW = 31;
				OpisLabel.text = ObjOpis[PlayerId];
				TytulLabel.text = ObjTytul[PlayerId];
				iTween.MoveTo(BankAndroid, new Hash{{"x",0.01289744f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
				ObslugaBtnowLebeliCenItd(PlayerId);
			}
			if (PlayerId == 32)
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
				PlaIdW = 32;
				OpisLabel.text = ObjOpis[PlayerId];
				TytulLabel.text = ObjTytul[PlayerId];
				iTween.MoveTo(BankAndroid, new Hash{{"x",-2.641337f},{"time",0.4f},{"islocal",true},{"easetype","spring"}});
				ObslugaBtnowLebeliCenItd(PlayerId);
			}
			if (PlayerId >= 33)
			{
				PlaIdW = PlayerId;
				iTween.MoveTo(BankAndroid, new Hash{{"x",-4.2941f},{"time",0.1f},{"islocal",true},{"easetype","spring"}});
				yield return new WaitForSeconds(0.24f);

				SetLocalX(BankAndroid, 1.57972f);
				
				PlayerId = 31;				
			}
			
		}
	}
	
	/// <summary>
	/// Sets up the controls for item x on pages 1 to 3 and does nothing on any other page. Apart
	/// from the mission-lock branch it only activates objects, so controls left over from a
	/// previous item must be cleared before the call.
	/// </summary>
	public virtual void ObslugaBtnowLebeliCenItd(int x)
	{
		if (PodstrId == 3 || PodstrId == 2 || PodstrId == 1)
		{
			// Reaching the item's required player level sets its unlock flag in OrgS.
			if (OrgS.YourLevel >= PlayerLevelObj[x])
			{
				OrgS.Obj1ExUnLock[x] = true;
			}
			if (OrgS.WybranySPlayerObj[x] == false)
			{
				// Offer to buy with coins: the item is not owned, this is not the lite version, it
				// is unlocked, and its mission requirement is met. This case and the next one
				// exclude each other.
				if (OrgS.StorePlayerObj[x] == false && OrgS.LiteWer==false && OrgS.Obj1ExUnLock[x]==true && OrgS.ObjExLvlMision[x]<=Org.instance.AchivSkryp.LvlMision)
				{
					KupLebel.SetActive(true);
					KupCena.text = PlayerCenaObj[x].ToString();
					BtnKupObj.SetActive(true);
				}
				// Not owned and either level-locked or short of the required mission level: offer
				// the early unlock at the CenaUnlockLevelsTab price.
				if ((OrgS.StorePlayerObj[x] == false && OrgS.Obj1ExUnLock[x]==false) || (OrgS.StorePlayerObj[x] == false && OrgS.ObjExLvlMision[x] > Org.instance.AchivSkryp.LvlMision))
				{
					UnlockEarly.SetActive(true);
					cenaUnlockEarly.text = CenaUnlockLevelsTab[x].ToString();
					BtnKupObj.SetActive(true);
					LExpLock.SetActive(true);
					// The required mission level is used directly as a Gwiazdki index, so nonzero
					// values must be valid indices. "Spr" receives the player's current mission
					// level.
					if (OrgS.ObjExLvlMision[x]>0)
					{
						Gwiazdki[OrgS.ObjExLvlMision[x]].SetActive(true);
						Gwiazdki[OrgS.ObjExLvlMision[x]].SendMessage("Spr",Org.instance.AchivSkryp.LvlMision);
						
					}
				
					// For example, a required level of 3 with a current level of 1 leaves only
					// UnlockMision visible and hides the buy and select controls. A required level
					// of 0 never gets here.
					if(OrgS.ObjExLvlMision[x]>0 && Org.instance.AchivSkryp.LvlMision< OrgS.ObjExLvlMision[x])
					{
						KupLebel.SetActive(false);
						GotIt.SetActive(false);
						UnlockEarly.SetActive(false);
						UnlockErlAndroid.SetActive(false);
						UnlockMision.SetActive(true);
						BtnKupObj.SetActive(false);
						BtnSelectObj.SetActive(false);
					}
					LExpLoxkLebel.text = PlayerLevelObj[x].ToString();
				}
				// Owned but not selected. Items whose index appears in ObjOdbloNaStale show GotIt
				// instead of the select button.
				if (OrgS.StorePlayerObj[x] == true)
				{
					bool ObVar1 = false;
					for (int i = 0; i <= OrgS.ObjOdbloNaStale.Length - 1; i++)
					{
						if(OrgS.ObjOdbloNaStale[i]==x)
						{
							ObVar1=true;
							print("nieoDblokowywalny");
						}
					}
					if(ObVar1==false)
					{
						BtnSelectObj.SetActive(true);
					}else{GotIt.SetActive(true);}
					
				}
			}else{
				if (OrgS.WybranySPlayerObj[x] == true)
				{
					GotIt.SetActive(true);
				}
			}
		}
	}
	
	/// <summary>
	/// Buys item id with TotalCoins when it is unlocked and its mission requirement is met. On
	/// success the item is owned and selected, and the result is saved. id is truncated to int for
	/// indexing.
	/// </summary>
	public virtual void Player_GdyMojLewelExpiraneJestOkiMamkaseLubNie(float id)
	{
		if (OrgS.TotalCoins >= PlayerCenaObj[(int)id] && OrgS.StorePlayerObj[(int)id] == false && OrgS.LiteWer==false && OrgS.Obj1ExUnLock[(int)id]==true && OrgS.ObjExLvlMision[(int)id]<=Org.instance.AchivSkryp.LvlMision)
		{
			OrgS.TotalCoins = OrgS.TotalCoins - PlayerCenaObj[(int)id];
			OrgS.StorePlayerObj[(int)id] = true;
			// Selection loop. The bought item is selected. Other items listed in ObjOdbloNaStale
			// are never deselected. Any other item is deselected unless id is above 10 and that
			// item is 10 or below. For example, buying id 12 keeps item 5 selected and deselects
			// item 11; buying id 3 deselects both.
			for (int i = 0; i <= OrgS.WybranySPlayerObj.Length - 1; i++)
			{
				if(id==i)
				{
				OrgS.WybranySPlayerObj[i] = true;
				}else
				{
					bool ObVar1 = false;
					for (int ii = 0; ii <= OrgS.ObjOdbloNaStale.Length - 1; ii++)
					{
						if(OrgS.ObjOdbloNaStale[ii]==i)
						{
							ObVar1=true;
							
						}
					}
					if(ObVar1==false)
					{
						if(id<=10 || i>10)
						{
							OrgS.WybranySPlayerObj[i] = false;
						}
					}else{
						OrgS.WybranySPlayerObj[(int)id] = true;
					}
				}
				
			}
			// Clear every control, then show only GotIt.
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockMision.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			GotIt.SetActive(true);
			DzwiekKupowania();
		} else {
			// The error sound plays only when coins alone are short. Any other failed condition
			// returns silently. This check does not look at the mission requirement.
			if (OrgS.TotalCoins < PlayerCenaObj[(int)id] && OrgS.StorePlayerObj[(int)id] == false && OrgS.LiteWer==false && OrgS.Obj1ExUnLock[(int)id]==true)
			{
				ZaMaloKasy();
			}
		}
	}
	/// <summary>
	/// Early unlock of a level-locked item with TotalCoins, outside Android. It unlocks, owns and
	/// selects the item in one step, using the same selection loop as a normal purchase. It does
	/// not check the mission requirement.
	/// </summary>
	public virtual void Player_GdyMojLewelExpiranceJestZaMalyImamKaseLubNie(float id)
	{
		if (OrgS.TotalCoins >= CenaUnlockLevelsTab[(int)id] && OrgS.StorePlayerObj[(int)id] == false && OrgS.AndroidWer==false && OrgS.LiteWer==false && OrgS.Obj1ExUnLock[(int)id]==false)
		{
			UnlockLevels();
			OrgS.TotalCoins = OrgS.TotalCoins - CenaUnlockLevelsTab[(int)id];
			OrgS.Obj1ExUnLock[(int)id] = true;
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockMision.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			GotIt.SetActive(true);
			OrgS.StorePlayerObj[(int)id] = true;
			for (int i = 0; i <= OrgS.WybranySPlayerObj.Length - 1; i++)
			{
				if(id==i)
				{
				OrgS.WybranySPlayerObj[i] = true;
				}else
				{
					bool ObVar1 = false;
					for (int ii = 0; ii <= OrgS.ObjOdbloNaStale.Length - 1; ii++)
					{
						if(OrgS.ObjOdbloNaStale[ii]==i)
						{
							ObVar1=true;
							
						}
					}
					if(ObVar1==false)
					{
						if(id<=10 || i>10)
						{
							OrgS.WybranySPlayerObj[i] = false;
						}
					}else{
						OrgS.WybranySPlayerObj[(int)id] = true;
					}
					
				}
				
			}
			DzwiekKupowania();
		} else {
			// Both calls load the Error clip and play it, so the second call restarts the same
			// sound.
			if (OrgS.TotalCoins < CenaUnlockLevelsTab[(int)id] && OrgS.StorePlayerObj[(int)id] == false && OrgS.AndroidWer == false && OrgS.LiteWer==false && OrgS.Obj1ExUnLock[(int)id]==false)
			{
				ZaMaloKasy();
				ZaMalyLewelJakisEfekt();
			}
		}
	}
	
	public virtual void GdyToJestWersjaLite()
	{
		if (OrgS.LiteWer == true)
		{
			print("Link");
		}
	}
	
	/// <summary>
	/// Android counterpart of the early unlock. It pays with TotalAndroidCoins at the
	/// CenaAndroidUnlockLevelsTab price and requires AndroidWer to be true.
	/// </summary>
	public virtual void GdyAndroid_MojLewelExpjestZaMaly_gdy_mam_kase_androidowa_lub_nie(float id)
	{
		if (OrgS.TotalAndroidCoins >= CenaAndroidUnlockLevelsTab[(int)id] && OrgS.StorePlayerObj[(int)id] == false && OrgS.AndroidWer == true && OrgS.LiteWer==false && OrgS.Obj1ExUnLock[(int)id]==false)
		{
			OrgS.TotalAndroidCoins = OrgS.TotalAndroidCoins - CenaAndroidUnlockLevelsTab[(int)id];
			UnlockLevels();
			KupLebel.SetActive(false);
			GotIt.SetActive(false);
			UnlockEarly.SetActive(false);
			UnlockErlAndroid.SetActive(false);
			UnlockMision.SetActive(false);
			BtnKupObj.SetActive(false);
			BtnSelectObj.SetActive(false);
			LExpLock.SetActive(false);
			GotIt.SetActive(true);
			OrgS.StorePlayerObj[(int)id] = true;
			for (int i = 0; i <= OrgS.WybranySPlayerObj.Length - 1; i++)
			{
				if(id==i)
				{
				OrgS.WybranySPlayerObj[i] = true;
				}else
				{
					bool ObVar1 = false;
					for (int ii = 0; ii <= OrgS.ObjOdbloNaStale.Length - 1; ii++)
					{
						if(OrgS.ObjOdbloNaStale[ii]==i)
						{
							ObVar1=true;
							
						}
					}
					if(ObVar1==false)
					{
						if(id<=10 || i>10)
						{
							OrgS.WybranySPlayerObj[i] = false;
						}
					}else{
						OrgS.WybranySPlayerObj[(int)id] = true;
					}
					
				}
				
			}
			DzwiekKupowania();
		} else {
			if (OrgS.TotalAndroidCoins < CenaAndroidUnlockLevelsTab[(int)id] && OrgS.StorePlayerObj[(int)id] == false && OrgS.AndroidWer == true && OrgS.LiteWer==false && OrgS.Obj1ExUnLock[(int)id]==false)
			{
				ZaMaloAndroidKasy();
				ZaMalyLewelJakisEfekt();
			}
		}
	}
	/// <summary>
	/// Assigning the clip and calling Play restarts it from the start, so quick repeated errors cut
	/// each other off.
	/// </summary>
	public virtual void ZaMalyLewelJakisEfekt()
	{
		ASource.GetComponent<AudioSource>().clip = Error;
		ASource.GetComponent<AudioSource>().Play();
		
	
	}
	/// <summary>
	/// Called just before a successful early unlock; the body is empty.
	/// </summary>
	public virtual void UnlockLevels()
	{
	
	}
	public virtual void ZaMaloKasy()
	{
		ASource.GetComponent<AudioSource>().clip = Error;
		ASource.GetComponent<AudioSource>().Play();
	}
	public virtual void ZaMaloAndroidKasy()
	{
		ASource.GetComponent<AudioSource>().clip = Error;
		ASource.GetComponent<AudioSource>().Play();
	}
	public virtual void DzwiekError()
	{
		ASource.GetComponent<AudioSource>().clip = Error;
		ASource.GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Every successful purchase ends here, so the in-memory OrgS changes are saved after the sound
	/// starts. The Android coin total is saved only on Android.
	/// </summary>
	public virtual void DzwiekKupowania()
	{
		ASource.GetComponent<AudioSource>().clip = CashSound;
		ASource.GetComponent<AudioSource>().Play();
		Save.SaveBoolArray("StorePlayerObj",OrgS.StorePlayerObj);
		Save.SaveBoolArray("WybranySPlayerObj",OrgS.WybranySPlayerObj);
		Save.SaveFloat("TotalCoins",OrgS.TotalCoins);
		if (OrgS.AndroidWer == true)
			{
				Save.SaveFloat("TotalAndroidCoins",OrgS.TotalAndroidCoins);
			}
	}
	/// <summary>
	/// Hides the description panel. Outside page 4 the info button comes back at once.
	/// </summary>
	public virtual IEnumerator ZamykOpis()
	{
		if (PodstrId != 4)
		{
			infoBtn.SetActive(true);
		}
		iTween.MoveTo(OpisObj, new Hash{{"y",-1.32f},{"time",0.2f},{"islocal",true},{"easetype","easeOutQuad"}});
		// The wait matches the 0.2 s tween, so the panel is deactivated only after it has slid to
		// y -1.32.
		yield return new WaitForSeconds(0.2f);
		OpisObj.SetActive(false);
	}
	
	public virtual void Main()
	{
	}
}
