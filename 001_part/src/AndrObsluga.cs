/*
 * Runs the Android store, banner ads and back key for the game's menus. Awake loads the saved
 * ad-removal flag and initialises billing. It then polls the store listener until it reports
 * ready, and queries inventory for the four product IDs. Kupuje asks the listener to buy. The
 * listener's sprawdz and zakupN flags are polled every frame and passed to Zakupione, which
 * credits coins, saves and consumes the product. While ads are on, RazNaJAkisCzas ticks every 0.5
 * s to create or destroy the top banner by Podstrona and shift the UI anchors to match.
 * ReklWylaczone, persisted under "ReklWylaczone", gates every ad path.
 */
using UnityEngine;
using System.Collections;
using Prime31;

[System.Serializable]
public class AndrObsluga : MonoBehaviour {
	public bool ReklWylaczone;
	public bool JestOk;
	public GoogleIABEventListener SklepSkrEven;
	public myUnityAds MyUnityAdsSkr;
	public ReklamaC ReklamaCSkrr;
	string idSting1 = "small_coin_pack_cr";
	string idSting2 = "large_coin_pack_cr";
	string idSting3 = "mega_coin_pack_rc";
	string idSting4 = "remove_ads_rc";
	public UIAnchor PanelLT;
	public UIAnchor PanelRT;
	public UIAnchor PanelST;
	public Transform Logo;
	public GameObject BtnWylacz;
	public AdMobAndroidEventListener AdMobList;
	public GameObject PanelZakuObj;
	public bool test;
	public bool test2;
	public bool poczekaj;
	public bool WyswietlamBaner;
	public Org OrgSkr;
	public ObslMenu MenuSkr;
	public bool WyjscieExit;
	public GameObject PanelExit;
	public panExir PExitSk;
	public GameObject btnAchv;
	public GameObject btnLead;
	public GameObject btnSound;
	public GameObject btnMusic;
	public GameObject btnShareF;
	public UILabel napis2dolar;
	public Transform napis2doObj;
	public GameObject napis2Monet;
	public GameObject PauzaB;
	public bool pauzaGry;
	public GameObject ReklamaAliens;
	public GameObject Reklama2;

	/// <summary>
	/// Sets the remove-ads label for language index 0 to 4; any other id leaves the text as it is.
	/// </summary>
	public virtual void  Jezyk ( int id  )
	{
		if (id == 0) {
			napis2dolar.text = "REMOVE ADS";
		} else if (id == 1) {
			napis2dolar.text = "WERBUNG ENTFERNEN";
		}
		else if (id == 2) {
			napis2dolar.text = "Удалить рекламу";
		}
		else if (id == 3) {
			napis2dolar.text = "移除广告";
		}
		else if (id == 4) {
			napis2dolar.text = "USUNIĘCIE REKLAM";
 		}
	}

	/// <summary>
	/// Only hides the two promo objects; when ads are on they keep their scene state.
	/// </summary>
	void  AliensDriveMeCrazyReklama (  )
	{
		if (ReklWylaczone) {
			ReklamaAliens.SetActive (false);
			Reklama2.SetActive (false);
		}
	}

	void  Awake (  )
	{
		// Read first so that AliensDriveMeCrazyReklama and Start already see the stored purchase.
		ReklWylaczone = Load.LoadBool ("ReklWylaczone");
		AliensDriveMeCrazyReklama ();

		PauzaB = GameObject.Find("btnPauza");
		btnShareF.SetActive (false);
		// Same logo position as SchowajPanelNaBaner, which is the layout with no banner.
		Logo.localPosition = new Vector3(-2.234305f, 2.233258f, 0.06687012f);

		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
				GoogleIAB.init (key);
				// wait .5 seconds before doing anything since some devices start throwing errors is you hit them too soon after init
				StartCoroutine(SprawdzPolaczenieZSklepem());

		napis2dolar.text = "REMOVE ADS";
		napis2Monet.SetActive (false);
		napis2doObj.locPosX (-0.19f);
		EtceteraAndroid.resetAskForReview();
	}

	IEnumerator  SprawdzPolaczenieZSklepem (  )
	{
				// If the listener is not ready, p1 waits 2 s and p2 reruns this coroutine, so the
				// check repeats about every 2.5 s until JestOk. The second check picks up a
				// listener that dropped during the later wait.
				yield return new WaitForSeconds(.5f);
				if(SklepSkrEven.JestOk)
				{
					JestOk = true;
							string[] skus = new string[] { idSting1, idSting2, idSting3, idSting4};
							GoogleIAB.queryInventory (skus);
					yield return new WaitForSeconds(.5f);
				}
				if(!SklepSkrEven.JestOk)
					JestOk = false;

				if(!JestOk)
					StartCoroutine(p1());

	}

	IEnumerator  p1 (  )
	{
		yield return new WaitForSeconds(2);
		StartCoroutine(p2());
	}

	IEnumerator  p2 (  )
	{
		yield return StartCoroutine(SprawdzPolaczenieZSklepem());
	}


	// Use this for initialization
	IEnumerator  Start ()
	{
		// Start runs before the 0.5 s store wait ends, so this reset does not erase that result.
		JestOk = false;
		
		if (!ReklWylaczone) {
			yield return new WaitForSeconds(.5f);
			yield return new WaitForSeconds(.5f);
			// Checked again after the 1 s wait because Update may have processed a remove-ads
			// purchase meanwhile.
			if (!ReklWylaczone)
				AdMobAndroid.createBanner ("YOUR_ADMOB_BANNER_UNIT_ID", AdMobAndroidAd.phone320x50, AdMobAdPlacement.TopCenter);

			StartCoroutine (RazNaJAkisCzas ());
		}

		if(ReklWylaczone)
		{
			SchowajPanelNaBaner();
			Save.SaveBool ("ReklWylaczone", ReklWylaczone);
		}
	}

	void  Update (  )
	{
		// GetKey is true on every frame the key is held; WyjscieExit, cleared by poczkeajKa after
		// 0.4 s, limits handling to one press per 0.4 s.
		if (Input.GetKey (KeyCode.Escape) && WyjscieExit == false) {
			WyjscieExit = true;
			StartCoroutine( poczkeajKa());

			// On subpage 4, back presses the pause button unless the game is already paused. On
			// subpages 0 and 5, menu page -1 goes to 1, pages 1, 2 and 5 go to 0, and page 0 opens
			// the exit panel if it isn't already out.
			if (OrgSkr.Podstrona == 4)
			{
				if(!pauzaGry)
					PauzaB.SendMessage("OnClick");
			}
			else if (OrgSkr.Podstrona == 0 || OrgSkr.Podstrona == 5)
			{
				if(MenuSkr.WybrStr == -1)
				{
					MenuSkr.ZmianaStron(1);
				}
				else
				if(MenuSkr.WybrStr == 1)
				{
					MenuSkr.ZmianaStron(0);
				}
				else
				if(MenuSkr.WybrStr == 2)
				{
					MenuSkr.ZmianaStron(0);
				}
				else
				if(MenuSkr.WybrStr == 5)
				{
					MenuSkr.ZmianaStron(0);
				}
				else
				if(MenuSkr.WybrStr == 0)
				{
					if(PExitSk.wysun == false)
					{
						PanelExit.SetActive(true);
						PanelExit.SendMessage("WysIn");
					}
				}
			}
		}	
		SprawdzZakupy ();
	}

	IEnumerator  poczkeajKa (  )
	{
		yield return new WaitForSeconds(.4f);
				WyjscieExit = false;
	}

	void  SprawdzZakupy (  )
	{
		// Each flag is cleared before it is handled, so one signal credits one purchase.
		if (SklepSkrEven.sprawdz == true) {
			SklepSkrEven.sprawdz = false;
			if (SklepSkrEven.zakup1 == true) {
				SklepSkrEven.zakup1 = false;
				Zakupione (1);
			}
			if (SklepSkrEven.zakup2 == true) {
				SklepSkrEven.zakup2 = false;
				Zakupione (2);
			}
			if (SklepSkrEven.zakup3 == true) {
				SklepSkrEven.zakup3 = false;
				Zakupione (3);
			}
			if (SklepSkrEven.zakup4 == true) {
				SklepSkrEven.zakup4 = false;
				ReklWylaczone = Load.LoadBool ("ReklWylaczone");
				AliensDriveMeCrazyReklama();
				// Reloads the stored flag and acts only on the first remove-ads purchase; a
				// repeated signal neither destroys the banner again nor shows the panel.
				if (ReklWylaczone == false) {
					ReklWylaczone = true;
					Save.SaveBool ("ReklWylaczone", ReklWylaczone);
					WylaczReklamyF ();
					Zakupione (4);
				}
			}
		}
	}

	void  OnApplicationPause ( bool FocusPaused )
	{
		// A false argument means the app is resuming; prefs are flushed and inventory is queried
		// again if the store was ready.
		if (FocusPaused == false) {
			PlayerPrefs.Save ();
			print ("---------------------FocusPaused-----------------");
			StartCoroutine (OnAppPauseE ());
		}
	}

	IEnumerator  OnAppPauseE (  )
	{
		if (SklepSkrEven.JestOk)
		{
			yield return new WaitForSeconds (.5f);    
			string[] skus = new string[] { idSting1, idSting2, idSting3, idSting4};
			GoogleIAB.queryInventory (skus); 
		}
	}

	void  WylaczReklamyF (  )
	{
		AdMobAndroid.destroyBanner ();
		SchowajPanelNaBaner ();
	}

	void  Kupuje ( int id  )
	{
		if (JestOk) {
			// Ignored while the store isn't ready, and remove-ads is ignored once owned.
			if (id == 4 && ReklWylaczone == true) {
				return;
			}
			SklepSkrEven.Kupuje (id);
		}
	}

	void  Zakupione ( int id  )
	{
		// Packs add 2000, 12000 or 50000 coins: with 500 coins, pack 2 saves 12500. The coin packs
		// are consumed so they can be bought again; remove-ads only shows the panel.
		if (id == 1) {
			OrgSkr.TotalCoins = OrgSkr.TotalCoins + 2000;            
			Save.SaveFloat ("TotalCoins", OrgSkr.TotalCoins);
			GoogleIAB.consumeProduct (idSting1);
			  
			PanelZakuObj.SetActive (true);
			PanelZakuObj.SendMessage ("WysIn", id);                
		} else
		if (id == 2) {
			OrgSkr.TotalCoins = OrgSkr.TotalCoins + 12000;
			Save.SaveFloat ("TotalCoins", OrgSkr.TotalCoins);
			GoogleIAB.consumeProduct (idSting2);
			
			PanelZakuObj.SetActive (true);
			PanelZakuObj.SendMessage ("WysIn", id);     
		} else
		if (id == 3) {
			OrgSkr.TotalCoins = OrgSkr.TotalCoins + 50000;
			Save.SaveFloat ("TotalCoins", OrgSkr.TotalCoins);
			GoogleIAB.consumeProduct (idSting3);
			
			PanelZakuObj.SetActive (true);
			PanelZakuObj.SendMessage ("WysIn", id);     
		} else
		if (id == 4) {            
			PanelZakuObj.SetActive (true);
			PanelZakuObj.SendMessage ("WysIn", id);     
		}
	}

	IEnumerator  RazNaJAkisCzas (  )
	{
		while (true) {
			// The listener's JestBaner signal shifts the panels only while ads are on.
			if (AdMobList.JestBaner == true && ReklWylaczone == false) {
				AdMobList.JestBaner = false;
				WysunPanelNaBaner();
			}

			if (AdMobList.BylKlik == true) {
				AdMobList.BylKlik = false;
			}
			// On subpage 4 the banner is destroyed on every tick.
			if (OrgSkr.Podstrona == 4) {			
				AdMobAndroid.destroyBanner ();
				SchowajPanelNaBaner();
			}
			if (OrgSkr.Podstrona == 5) {
				// On subpage 5 with no banner, poczekaj blocks a second request during the 1 s
				// wait, and the flag is rechecked before creating the banner.
				if (WyswietlamBaner == false) {
					if (poczekaj == false && ReklWylaczone == false) {
						poczekaj = true;
						yield return new WaitForSeconds (1f);
						poczekaj = false;
						if (ReklWylaczone == false) {
							AdMobAndroid.createBanner ("YOUR_ADMOB_BANNER_UNIT_ID", AdMobAndroidAd.phone320x50, AdMobAdPlacement.TopCenter);
							WysunPanelNaBaner ();
						}
					}
				}
			}
			// The close-ads button is hidden on menu page 2 while a banner shows, and restored on
			// the other pages.
			if (MenuSkr.WybrStr == 2 && WyswietlamBaner && BtnWylacz.activeSelf) 
			{
				BtnWylacz.SetActive(false);
			}
			else
			if (MenuSkr.WybrStr != 2 && WyswietlamBaner && !BtnWylacz.activeSelf) 
			{
				BtnWylacz.SetActive(true);
			}
			yield return new WaitForSeconds(.5f);
		}
	}

	void Przkaz1()
	{
	}

	IEnumerator  Przkaz2 (  )
	{
		yield return StartCoroutine (RazNaJAkisCzas ());
	}

	void ChartB(){
		if (OrgSkr.Podstrona != 4 && ReklWylaczone == false) {
			if (OrgSkr.Podstrona != 4 && ReklWylaczone == false) {
			}
		}		
	}

	void WysunPanelNaBaner ()
	{
		// The -0.09 offset lowers the three anchored panels below the top banner;
		// SchowajPanelNaBaner returns them to 0.
		PanelLT.relativeOffset.y = -.09f;
		PanelRT.relativeOffset.y = -.09f;
		PanelST.relativeOffset.y = -.09f;
		Logo.localPosition = new Vector3(-2.189762f, 2.18872f, 0.06687012f);
		BtnWylacz.SetActive(true);
		WyswietlamBaner = true;
	}

	void SchowajPanelNaBaner ()
	{
		PanelLT.relativeOffset.y = 0f;
		PanelRT.relativeOffset.y = 0f;
		PanelST.relativeOffset.y = 0f;
		Logo.localPosition = new Vector3(-2.234305f, 2.233258f, 0.06687012f);
		BtnWylacz.SetActive(false);
		WyswietlamBaner = false;
		AdMobAndroid.destroyBanner ();
	}
}
