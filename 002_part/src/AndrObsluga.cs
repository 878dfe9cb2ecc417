/*
 * Handles Android store purchases, banner ads and the Escape (back) key. Awake loads the saved
 * ad-removal flag, initialises billing and starts a check that repeats about every 2.5 s until the
 * billing listener reports ready, then queries the four product ids. Start creates a top banner
 * when ads are on and launches RazNaJAkisCzas, a loop that runs about twice a second, shifts the
 * UI down while a banner shows and removes the banner on screen 4. Each frame Update calls
 * SprawdzZakupy, which turns flags set on the billing listener into coins or ad removal and clears
 * each flag so a purchase is applied once.
 */
using UnityEngine;
using System.Collections;

public class AndrObsluga : MonoBehaviour {

/// <summary>
/// True once ads are removed; loaded from and saved under the key ReklWylaczone, and checked before
/// each banner creation.
/// </summary>
public bool ReklWylaczone = false;
/// <summary>
/// Copy of the listener's readiness; Kupuje ignores purchase requests while it is false.
/// </summary>
public bool JestOk = false;
public Prime31.GoogleIABEventListener SklepSkrEven;
public myUnityAds MyUnityAdsSkr;
public ReklamaC ReklamaCSkrr;

public UIAnchor PanelLT;
public UIAnchor PanelRT;
public UIAnchor PanelST;
public Transform Logo;
public GameObject BtnWylacz;

	public Prime31.AdMobAndroidEventListener AdMobList;
	public GameObject PanelZakuObj;
	/// <summary>
	/// Product ids sent to inventory queries; ids 1 to 3 are consumed after granting coins, while
	/// the fourth (ad removal) is never consumed here.
	/// </summary>
	string idSting1 = "small_coin_pack_cr";
	string idSting2 = "large_coin_pack_cr";
	string idSting3 = "mega_coin_pack_rc";
	string idSting4 = "remove_ads_rc";
	
	public bool test;
	public bool test2;
	/// <summary>
	/// Set during the one-second wait before a banner is recreated on screen 5, so that branch is
	/// not entered again while creation is pending.
	/// </summary>
	public bool poczekaj;
	/// <summary>
	/// True between WysunPanelNaBaner and SchowajPanelNaBaner; it blocks banner recreation and
	/// controls when BtnWylacz may be toggled.
	/// </summary>
	public bool WyswietlamBaner = false;
	
	public Org OrgSkr;
	public ObslMenu MenuSkr;
	
	/// <summary>
	/// Debounces Escape: set on press and cleared 0.4 s later by poczkeajKa, so a held key acts
	/// once per 0.4 s instead of every frame.
	/// </summary>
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
	/// Indices outside 0 to 4 leave the label unchanged.
	/// </summary>
	public virtual void Jezyk(int id) {
		if (id == 0)
			napis2dolar.text = "REMOVE ADS";
		else if (id == 1)
			napis2dolar.text = "WERBUNG ENTFERNEN";
		else if (id == 2)
			napis2dolar.text = "Удалить рекламу";
		else if (id == 3)
			napis2dolar.text = "移除广告";
		else if (id == 4)
			napis2dolar.text = "USUNIĘCIE REKLAM";
	} // 0-English, 1-De, 2-Ru, 3-Chiń, 4-Pl
	
/// <summary>
/// Only hides the two ad objects; when ads are on it leaves them as they are.
/// </summary>
public virtual void AliensDriveMeCrazyReklama() {
	bool prrr = true;
	if (ReklWylaczone == prrr) {
		ReklamaAliens.SetActive(false);
		Reklama2.SetActive(false);
	}
}
	
	// Use this for initialization
	public virtual void Awake () {
		// Loaded first so the ad objects here and the checks in Start see the saved purchase
		// state.
		ReklWylaczone = Load.LoadBool("ReklWylaczone");
		AliensDriveMeCrazyReklama();
		
		PauzaB = GameObject.Find("btnPauza");
		
		btnShareF.SetActive(false);
		
		Logo.localPosition = new Vector3(-2.234305f, 2.233258f, 0.06687012f);

		string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		// Billing is initialised before the check coroutine starts, because that coroutine queries
		// inventory as soon as the listener reports ready.
		Prime31.GoogleIAB.init(base64EncodedPublicKey);
		
		StartCoroutine(SprawdzPolaczenieZSklepem());
		
		napis2dolar.text = "REMOVE ADS";
		napis2Monet.SetActive(false);
		
		// Vector3 is a value type, so the copy is edited (x = -0.19, y and z kept) and assigned
		// back.
		float biko = -0.19f;
		Vector3 ssd = napis2doObj.localPosition;
		ssd.x = biko;
		napis2doObj.localPosition = ssd;
		
		Prime31.EtceteraAndroid.resetAskForReview();
	}
	
	public virtual IEnumerator SprawdzPolaczenieZSklepem () {
		bool prawda = true;
		yield return new WaitForSeconds(0.5f);
		if (SklepSkrEven.JestOk == prawda) {
			JestOk = true;
			string[] skus = new string[4] { idSting1, idSting2, idSting3, idSting4 };
			Prime31.GoogleIAB.queryInventory( skus );
			yield return new WaitForSeconds(0.5f);
		}
		// Re-read after the query, so a listener that lost readiness clears JestOk and restarts
		// the retry loop.
		if (!SklepSkrEven.JestOk)
			JestOk = false;
		
		if (!JestOk)
			StartCoroutine(SprawdzPolaczenieZSklepem2());
	}
	
	public virtual IEnumerator SprawdzPolaczenieZSklepem2 () {
		yield return new WaitForSeconds(2);
		SprawdzPolaczenieZSklepem3();
	}
	
	public virtual void SprawdzPolaczenieZSklepem3 () {
		StartCoroutine(SprawdzPolaczenieZSklepem());
	}
	
	// Use this for initialization
	public virtual IEnumerator Start () {
		bool prawda = true;
		if (!ReklWylaczone) {
			yield return new WaitForSeconds(0.5f);
			
			
			yield return new WaitForSeconds(0.5f);
			// Checked again after the two waits, since a purchase handled in Update may have
			// removed ads in the meantime.
			if (!ReklWylaczone)
			Prime31.AdMobAndroid.createBanner( "YOUR_ADMOB_BANNER_ID", AdMobAndroidAd.phone320x50, AdMobAdPlacement.TopCenter );
			
			
			StartCoroutine(RazNaJAkisCzas());
		}
		// With ads removed, restores the unshifted layout, destroys any banner and re-saves the
		// flag.
		if (ReklWylaczone == prawda) {
			SchowajPanelNaBaner();
			Save.SaveBool("ReklWylaczone", ReklWylaczone);
		}
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Screen 4 presses the pause button unless already paused; on screens 0 and 5 menu page -1
		// goes to page 1, pages 1, 2 and 5 go to page 0, and page 0 opens the exit panel if it is
		// not already out.
		if (Input.GetKey(KeyCode.Escape) && !WyjscieExit) {
			WyjscieExit = true;
			StartCoroutine(poczkeajKa());
			
			if( OrgSkr.Podstrona == 4 ) {
				
				if (!pauzaGry)
					PauzaB.SendMessage("OnClick");
				
			} else if (OrgSkr.Podstrona == 0 || OrgSkr.Podstrona == 5) { 
			
				if ( MenuSkr.WybrStr == -1 )
					MenuSkr.ZmianaStron(1);
				
				else if ( MenuSkr.WybrStr == 1 )
					MenuSkr.ZmianaStron(0);
				
				else if ( MenuSkr.WybrStr == -1 )
					MenuSkr.ZmianaStron(0);
				
				else if ( MenuSkr.WybrStr == 2 )
					MenuSkr.ZmianaStron(0);
				
				else if ( MenuSkr.WybrStr == 5 )
					MenuSkr.ZmianaStron(0);
				
				else if ( MenuSkr.WybrStr == 0 && !PExitSk.wysun ) {
					
					PanelExit.SetActive(true);
					PanelExit.SendMessage("WysIn");
				
				}
			}
		}
		
		// Runs every frame whatever the key state, so a purchase flagged by the listener is
		// applied on the next frame.
		SprawdzZakupy();
	}
	
	public virtual IEnumerator poczkeajKa () {
		yield return new WaitForSeconds(0.4f);
		WyjscieExit = false;
	}
	
	public virtual void SprawdzZakupy () {
		bool prawda = true;
		if ( SklepSkrEven.sprawdz == prawda ) {
			SklepSkrEven.sprawdz = false;
			
			if ( SklepSkrEven.zakup1 == prawda ) {
				SklepSkrEven.zakup1 = false;
				Zakupione(1);
			}
			if ( SklepSkrEven.zakup2 == prawda ) {
				SklepSkrEven.zakup2 = false;
				Zakupione(2);
			}
			if ( SklepSkrEven.zakup3 == prawda ) {
				SklepSkrEven.zakup3 = false;
				Zakupione(3);
			}
			// The saved flag is reloaded first; the banner teardown and panel run only if it was
			// still false, so a repeated ad-removal report is not handled twice.
			if ( SklepSkrEven.zakup4 == prawda ) {
				SklepSkrEven.zakup4 = false;
				ReklWylaczone = Load.LoadBool("ReklWylaczone");
				AliensDriveMeCrazyReklama();
				if ( ReklWylaczone == false ) {
					ReklWylaczone = true;
					Save.SaveBool("ReklWylaczone", ReklWylaczone);
					WylaczReklamyF();
					Zakupione(4);
				}
			}
		}
	}
	
	/// <summary>
	/// On resume (FocusPaused false) saves PlayerPrefs and, if billing is ready, queries inventory
	/// again after 0.5 s.
	/// </summary>
	public virtual IEnumerator OnApplicationPause (bool FocusPaused) {
		bool prawda = true;
		if (!FocusPaused) {
			PlayerPrefs.Save();
			print("---------------------FocusPaused-----------------");
			if (SklepSkrEven.JestOk == prawda) {
				yield return new WaitForSeconds(0.5f);
				string[] skus = new string[4] { idSting1, idSting2, idSting3, idSting4 };
				Prime31.GoogleIAB.queryInventory( skus );
			}
		}
	}
	
	public virtual void WylaczReklamyF () {
			Prime31.AdMobAndroid.destroyBanner();
			SchowajPanelNaBaner();
	}
	
	public virtual void Kupuje (int id) {
		bool prawda = true;
		if ( JestOk == prawda ) {
			// Requests for the ad-removal id are dropped once ads are already removed.
			if (id == 4 && ReklWylaczone == prawda)
				return;
			
			SklepSkrEven.Kupuje(id);
		}
	}
	
	/// <summary>
	/// Example: 500 coins plus id 2 gives 12500, saved under TotalCoins before the product is
	/// consumed so it can be bought again. Id 1 adds 2000, id 3 adds 50000, and id 4 only shows the
	/// panel.
	/// </summary>
	public virtual void Zakupione (int id) {
		if ( id == 1 ) {
			OrgSkr.TotalCoins = OrgSkr.TotalCoins + 2000;
			Save.SaveFloat( "TotalCoins", OrgSkr.TotalCoins );
			Prime31.GoogleIAB.consumeProduct( idSting1 );
			PanelZakuObj.SetActive(true);
			PanelZakuObj.SendMessage("WysIn", id);
		
		} else if ( id == 2 ) {
			OrgSkr.TotalCoins = OrgSkr.TotalCoins + 12000;
			Save.SaveFloat( "TotalCoins", OrgSkr.TotalCoins );
			Prime31.GoogleIAB.consumeProduct( idSting2 );
			PanelZakuObj.SetActive(true);
			PanelZakuObj.SendMessage("WysIn", id);
		
		} else if ( id == 3 ) {
			OrgSkr.TotalCoins = OrgSkr.TotalCoins + 50000;
			Save.SaveFloat( "TotalCoins", OrgSkr.TotalCoins );
			Prime31.GoogleIAB.consumeProduct( idSting3 );
			PanelZakuObj.SetActive(true);
			PanelZakuObj.SendMessage("WysIn", id);
		
		} else if ( id == 4 ) {
			PanelZakuObj.SetActive(true);
			PanelZakuObj.SendMessage("WysIn", id);
		
		}
	}
	
	/// <summary>
	/// After its checks it waits 0.5 s and restarts itself through Przkaz1 and Przkaz2; a pass that
	/// waits to recreate a banner takes about 1.5 s.
	/// </summary>
	public virtual IEnumerator RazNaJAkisCzas () {
		bool prawda = true;
		
		if (AdMobList.JestBaner == prawda && !ReklWylaczone) {
			AdMobList.JestBaner = false;
			WysunPanelNaBaner();
		}
		
		
		if (AdMobList.BylKlik == prawda)
			AdMobList.BylKlik = false;
		
		if (OrgSkr.Podstrona == 4) {
			
			Prime31.AdMobAndroid.destroyBanner();
			
			SchowajPanelNaBaner();
		}
		
		if (OrgSkr.Podstrona == 5 && !WyswietlamBaner && !poczekaj && !ReklWylaczone) {
			poczekaj = true;
			
			yield return new WaitForSeconds(1);
			poczekaj = false;
			if (!ReklWylaczone) {
			Prime31.AdMobAndroid.createBanner( "YOUR_ADMOB_BANNER_ID", AdMobAndroidAd.phone320x50, AdMobAdPlacement.TopCenter );
			
			WysunPanelNaBaner();
			}
		}
		
		
		// While a banner shows, BtnWylacz is hidden on menu page 2 and shown on every other page.
		if ( MenuSkr.WybrStr == 2 && WyswietlamBaner == prawda && BtnWylacz.activeSelf == prawda) {
			BtnWylacz.SetActive(false);
		} else if ( MenuSkr.WybrStr != 2 && WyswietlamBaner == prawda && !BtnWylacz.activeSelf) {
			BtnWylacz.SetActive(true);
		}
		
		yield return new WaitForSeconds(0.5f);
		Przkaz1();
	}
	
	public virtual void Przkaz1 () {
		Przkaz2();
	}
	
	public virtual void Przkaz2 () {
		StartCoroutine(RazNaJAkisCzas());
	}
	
	public virtual void ChartB () {
	}
	
	/// <summary>
	/// Moves the three anchored panels down by relative offset 0.09 and moves the logo to match,
	/// making room for the top banner.
	/// </summary>
	public virtual void WysunPanelNaBaner () {
		PanelLT.relativeOffset.y = -0.09f;
		PanelRT.relativeOffset.y = -0.09f;
		PanelST.relativeOffset.y = -0.09f;
		
		Logo.localPosition = new Vector3(-2.189762f, 2.18872f, 0.06687012f);
		BtnWylacz.SetActive(true);
		
		WyswietlamBaner = true;
	}
	
	/// <summary>
	/// Restores offsets 0 and the logo position set in Awake, then destroys the banner.
	/// </summary>
	public virtual void SchowajPanelNaBaner () {
		PanelLT.relativeOffset.y = 0;
		PanelRT.relativeOffset.y = 0;
		PanelST.relativeOffset.y = 0;
		
		Logo.localPosition = new Vector3(-2.234305f, 2.233258f, 0.06687012f);
		BtnWylacz.SetActive(false);
		
		WyswietlamBaner = false;
		
		Prime31.AdMobAndroid.destroyBanner();
	}
}
