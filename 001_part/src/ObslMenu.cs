/*
 * Switches this Unity scene between a rotating main menu and the gameplay objects, and hides each
 * switch behind two sliding curtain objects (Klap1/Klap2). Awake and Start prepare the menu: they
 * swap game textures for menu atlases, apply a language, restore play time and start the menu
 * music. ZmianaStron is the entry point for navigation: most page numbers only rotate MainMenu, 4
 * runs the WlaczGre coroutine into the game and 5 runs WlaczMenu back out. Both coroutines follow
 * the same order: curtains in, wait, swap loaded textures and prefabs, free unused assets,
 * curtains out, re-register the touch receiver. Progress, coins and mission flags live in the
 * Org.instance and Achiv.instance singletons and are persisted through Save.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObslMenu : MonoBehaviour {
	public GameObject Klap1;
	public GameObject Klap2;
	public float WybrStr;
	public GameObject MenuG;
	public GameObject MainMenu;
	public Transform MainMenuT;
	public bool WMenu;
	public Camera Cam;
	public Camera CamNGUI;
	public GameObject TouchG;
	public GameObject TouchG2;
	public GameObject ReklamaDh2;
	public Org OrgS;
	public GameObject Gra;
	
	public GameObject tloGradient;
	public GameObject btnKonWGr;
	public GameObject btnPauzGr;
	public GameObject btnPlayGr;
	public GameObject PasekSrodekGr;
	public GameObject PasekRightGr;
	public GameObject PasekLeftGr;
	
	public bool BylaGra;
	public GameObject StoreInfo1;
	public GameObject StoreInfo2;
	public GameObject StoreInfo3;
	public GameObject StoreInfoEnd;
	public Store StoreS;
	public float TotalTime;
	public UILabel timeLebHour;
	public UILabel timeLebMin;
	public GameObject SMSource;
	public AudioClip MuzaMenu;
	public camGlob CamObsSkr;
	public EasyTouch EasyT;
	public dom KasDom;
	public GameObject smiglo;
	public UIAtlas AtlasMenu1;
	public UIAtlas AtlasMenu2;
	public UIAtlas AtlasMenu3;
	public UIAtlas AtlasMemu4;
	public Material MaterialGra1;
	public Material MaterialUfo;
	public Material MaterialUpdt;
	public Material MaterialJetPuck;
	public Material MaterialJetPuckInt;
	public Material MaterialAnim;
	public Material MaterialEfek;
	public Material MaterialWoda;
	public Achiv AchivSkr;
	public Store StoreSkr;
	public MisjeTabl tabMisSkr;
	public AndrObsluga AndroidSkd;
	
	public int WybranyJezyk;
	public Material FontM_De;
	public Material FontM_Ru;
	public Material FontM_Ch;
	public Material FontM_PL;
	public bool JezykPierwszyR;
	public LangSkrC SkrLangSkrC;
	public MisjePasek MisPasek1;
	public MisjePasek MisPasek2;
	public MisjePasek MisPasek3;

	/// <summary>
	/// Count read from save key "iloscGier"; WlaczGre raises it once per game start until it
	/// reaches 2, after which mission 0 is marked achieved.
	/// </summary>
	int iloscGier;

	//jezyki
	public GameObject jezykPanel;
	public Transform PanelJ;	

	/// <summary>
	/// Forces OrgS active and enabled before the rest runs, unloads the gameplay-only material
	/// textures, then loads the four menu atlas textures by resource name.
	/// </summary>
	public virtual void  Awake (){
		Debug.Log("OOOOOOOOOOOOOOOOOOOOOOOOOOO");
		OrgS.gameObject.SetActive(true);
		OrgS.enabled = true;
		iloscGier = Load.LoadInt("iloscGier");

		Resources.UnloadAsset(MaterialUpdt.mainTexture);
		Resources.UnloadAsset(MaterialJetPuck.mainTexture);
		Resources.UnloadAsset(MaterialJetPuckInt.mainTexture);
		Resources.UnloadAsset(MaterialAnim.mainTexture);
		Resources.UnloadAsset(MaterialEfek.mainTexture);
		Resources.UnloadAsset(MaterialWoda.mainTexture);

		AtlasMenu1.spriteMaterial.mainTexture = Resources.Load("AtlasMenu") as Texture;
		AtlasMenu2.spriteMaterial.mainTexture = Resources.Load("AtlasMenuGraf") as Texture;
		AtlasMenu3.spriteMaterial.mainTexture = Resources.Load("AtlasPostacMenu") as Texture;
		AtlasMemu4.spriteMaterial.mainTexture = Resources.Load("AtlasSklep1") as Texture;
		
		Resources.UnloadAsset(MaterialGra1.mainTexture);
		PasekSrodekGr.SetActive(false);
	}

	/// <summary>
	/// Records in save data that a language was chosen and forwards id to four other scripts. It
	/// keeps only the chosen language's font texture loaded: id 2 loads "Font/AtlasRu" and unloads
	/// the De, Ch and PL textures, id 0 unloads all four, and ids outside 0–4 change no textures
	/// but are still saved. The three mission bars are then restarted so they rebuild with the new
	/// language.
	/// </summary>
	public virtual void Jezyk(int id){
		if(!JezykPierwszyR){
			JezykPierwszyR = true;
			Save.SaveBool("JezykPierwszyR",JezykPierwszyR);
		}

		AchivSkr.Jezyk(id);
		StoreSkr.Jezyk(id);
		tabMisSkr.Jezyk(id);
		AndroidSkd.Jezyk(id);

		WybranyJezyk = id;
		if(id == 0){
			Resources.UnloadAsset(FontM_De.mainTexture);
			Resources.UnloadAsset(FontM_Ru.mainTexture);
			Resources.UnloadAsset(FontM_Ch.mainTexture);
			Resources.UnloadAsset(FontM_PL.mainTexture);
		}else if(id == 1){
			FontM_De.mainTexture = Resources.Load("Font/AtlasDe") as Texture;
			Resources.UnloadAsset(FontM_Ru.mainTexture);
			Resources.UnloadAsset(FontM_Ch.mainTexture);
			Resources.UnloadAsset(FontM_PL.mainTexture);
		}else if(id == 2){
			Resources.UnloadAsset(FontM_De.mainTexture);
			FontM_Ru.mainTexture = Resources.Load("Font/AtlasRu") as Texture;
			Resources.UnloadAsset(FontM_Ch.mainTexture);
			Resources.UnloadAsset(FontM_PL.mainTexture);
		}else if(id == 3){
			Resources.UnloadAsset(FontM_De.mainTexture);
			Resources.UnloadAsset(FontM_Ru.mainTexture);
			FontM_Ch.mainTexture = Resources.Load("Font/AtlasChony") as Texture;
			Resources.UnloadAsset(FontM_PL.mainTexture);
		}else if(id == 4){
			Resources.UnloadAsset(FontM_De.mainTexture);
			Resources.UnloadAsset(FontM_Ru.mainTexture);
			Resources.UnloadAsset(FontM_Ch.mainTexture);
			FontM_PL.mainTexture = Resources.Load("Font/AtlasPl") as Texture;
		}
		
		Save.SaveInt("WybranyJezyk",id);
		LangSkrC.WybJezyk = id;

		MisPasek1.Start();
		MisPasek2.Start();
		MisPasek3.Start();
	}

	/// <summary>
	/// Sets the language to 3 on every start, then reloads total play time, starts the menu music
	/// and hides the gameplay root.
	/// </summary>
	public virtual IEnumerator  Start (){
		JezykPierwszyR=true;
		WybranyJezyk=3;
		
		Jezyk(WybranyJezyk);
		
		
		smiglo.SetActive(true);
		TotalTime=Load.LoadFloat("TotalTime");
		
		PrzeliczanieCZasu();
		// The three in-game bars are parked at local y 120; WlaczGre later tweens them down to 0.
		PasekSrodekGr.transform.locPosY((120) );
		PasekRightGr.transform.locPosY((120) );
		PasekLeftGr.transform.locPosY((120) );
		StoreInfoEnd.SetActive(false);
		MuzaMenu = (Resources.Load("MuzaMMM") as AudioClip);
		SMSource.GetComponent<AudioSource>().clip = MuzaMenu;
		SMSource.GetComponent<AudioSource>().Play();
		
		Gra.SetActive(false);
		smiglo.SetActive(false);
		// Started, not awaited: the curtain slide-out runs alongside the rest of Start.
		StartCoroutine(KlapsOut());
		WMenu = true;
		// Only one camera carries the MainCamera tag at a time; WlaczGre moves it to Cam and
		// WlaczMenu moves it back here.
		CamNGUI.tag = "MainCamera";
		TouchG.SetActive(true);
		
		Resources.UnloadUnusedAssets();
		// The touch receiver is registered only after a 0.1 s wait.
		yield return new WaitForSeconds(0.1f);
		
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);
	}

	public virtual void  ZmianaJezyk (int id){
	}

	public virtual void  Update (){
	}
	
	/// <summary>
	/// Requests for the page already stored in WybrStr are ignored. Because WybrStr is set before
	/// the transition coroutines start, repeating 4 or 5 during a transition does nothing. Pages
	/// -1, 1, 0, 2 and 3 rotate MainMenu around local z to -140, -90, -45, 45 and 0. The tweens
	/// ignore time scale, and each names a different oncomplete callback. Any other number only
	/// hides ReklamaDh2.
	/// </summary>
	public virtual void  ZmianaStron (int GlMenuNr){
		if(GlMenuNr != WybrStr){
			ReklamaDh2.SetActive(false);
			if(GlMenuNr == -1){
				WybrStr = -1;
				iTween.RotateTo(MainMenu, iTween.Hash("z", (-140) , "time", 2, "islocal", true, "easetype", "easeOutElastic", "oncomplete","Zero","ignoretimescale", true));

				StoreInfo1.SetActive(false);
				StoreInfo2.SetActive(false);
				StoreInfo3.SetActive(false);
				StoreInfoEnd.SetActive(false);
			}
			if(GlMenuNr == 1){
				WybrStr = 1;
				iTween.RotateTo(MainMenu, iTween.Hash("z", (-90) , "time", 2, "islocal", true, "easetype", "easeOutElastic", "oncomplete","Jeden","ignoretimescale", true));
				StoreInfo1.SetActive(false);
				StoreInfo2.SetActive(false);
				StoreInfo3.SetActive(false);
				StoreInfoEnd.SetActive(false);
			}
			if(GlMenuNr == 0){
				WybrStr = 0;
				iTween.RotateTo(MainMenu, iTween.Hash("z", (-45) , "time", 2, "islocal", true, "easetype", "easeOutElastic", "oncomplete","Dwa","ignoretimescale", true));
				StoreInfo1.SetActive(false);
				StoreInfo2.SetActive(false);
				StoreInfo3.SetActive(false);
				StoreInfoEnd.SetActive(false);
			}
			if(GlMenuNr == 2){
				// Entering the store page sets StoreS.Odswiez; the third info panel is shown only
				// when OrgS.AndroidWer is true.
				StoreS.Odswiez = true;
				WybrStr = 2;
				iTween.RotateTo(MainMenu, iTween.Hash("z", (45) , "time", 2, "islocal", true, "easetype", "easeOutElastic", "oncomplete","Trzy","ignoretimescale", true));
				StoreInfo1.SetActive(true);
				StoreInfo2.SetActive(true);
				StoreInfoEnd.SetActive(false);
				
				if(OrgS.AndroidWer){
					StoreInfo3.SetActive(true);
				}
			}
			if(GlMenuNr == 3){
				WybrStr = 3;
				iTween.RotateTo(MainMenu, iTween.Hash("z", (0) , "time", 1.9f, "islocal", true, "easetype", "easeOutElastic", "oncomplete","Cztery","ignoretimescale", true));
				StoreInfo1.SetActive(false);
				StoreInfo2.SetActive(false);
				StoreInfoEnd.SetActive(true);
				StoreInfo3.SetActive(false);
			}
			if(GlMenuNr == 5){
				WybrStr = 5;
				StartCoroutine(WlaczMenu());
			}
			
			if(GlMenuNr == 4){
				WybrStr = 4;
				StartCoroutine(WlaczGre());
				// The menu's running rotation tween is stopped so it does not keep turning while
				// the game loads.
				iTween.Stop(MainMenu);
			}
		}
		
	}

	/// <summary>
	/// Returns from gameplay to the menu. The swap happens while the curtains cover the screen, and
	/// the mission checks run at the end.
	/// </summary>
	public virtual IEnumerator  WlaczMenu (){
		bool misZalGra=false;
		EasyTouch.SetStationnaryTolerance(50);
		EasyTouch.SetSwipeTolerance(0.3f);
		PasekSrodekGr.transform.locPosY((120) );
		PasekRightGr.transform.locPosY((120) );
		PasekLeftGr.transform.locPosY((120) );
		
		// Adds this session's OrgS.TimeS to the running total before saving it and refreshing the
		// hour and minute labels.
		TotalTime+=OrgS.TimeS;
		Save.SaveFloat("TotalTime",TotalTime);
		PrzeliczanieCZasu();
		
		// Snaps the menu straight to z = 0, the angle page 3 uses, matching the StoreInfoEnd panel
		// shown later.
		MainMenuT.transform.locRotEulZ( 0 );
		
		KlapsIn();
		// 0.4 s equals the curtain tween time, so the screen is covered before objects are
		// destroyed.
		yield return new WaitForSeconds(0.4f);
		
		MuzaMenu = (Resources.Load("MuzaMMM") as AudioClip);
		SMSource.GetComponent<AudioSource>().clip = MuzaMenu;
		SMSource.GetComponent<AudioSource>().Play();
		CamObsSkr.music = null;
		
		// Persists store ownership, selection, coins and eight mission counters before the game
		// objects are torn down.
		Save.SaveBoolArray("StorePlayerObj",OrgS.StorePlayerObj);
		Save.SaveBoolArray("WybranySPlayerObj",OrgS.WybranySPlayerObj);
		Save.SaveFloat("TotalCoins",OrgS.TotalCoins);
		
		Save.SaveInt("Mision5",Org.instance.Mision5);
		Save.SaveInt("Mision16",Org.instance.Mision16);
		Save.SaveInt("Mision17",Org.instance.Mision17);
		Save.SaveInt("Mision28",Org.instance.Mision28);
		Save.SaveInt("Mision24",Org.instance.Mision24);
		Save.SaveInt("Mision27",Org.instance.Mision27);
		Save.SaveInt("Mision30",Org.instance.Mision30);
		Save.SaveInt("Mision31",Org.instance.Mision31);
		
		Gra.SetActive(false);
		MainMenu.SetActive(true);
		
		if(Org.instance.UfoKontGame != null){	Destroy(Org.instance.UfoKontGame); }
		if(Org.instance.JetPuckObj != null){	Destroy(Org.instance.JetPuckObj); }
		if(Org.instance.prelJetPuck != null){	Destroy(Org.instance.prelJetPuck); }
		if(Org.instance.PlayerWgrze != null){ 	Destroy(Org.instance.PlayerWgrze); }
		
		WMenu = true;
		CamNGUI.tag = "MainCamera";
		TouchG.SetActive(true);
		tloGradient.SetActive(true);
		
		yield return new WaitForSeconds(0.1f);
		
		// Slots 0–14 of KasynoObj are cleared so the loaded prefabs are no longer referenced and
		// UnloadUnusedAssets can release them. This assumes the array holds at least 15 entries.
		GameObject nullObj = null;
		KasDom.KasynoObj[0] = nullObj;
		KasDom.KasynoObj[1] = nullObj;
		KasDom.KasynoObj[2] = nullObj;
		KasDom.KasynoObj[3] = nullObj;
		KasDom.KasynoObj[4] = nullObj;
		KasDom.KasynoObj[5] = nullObj;
		KasDom.KasynoObj[6] = nullObj;
		KasDom.KasynoObj[7] = nullObj;
		KasDom.KasynoObj[8] = nullObj;
		KasDom.KasynoObj[9] = nullObj;
		KasDom.KasynoObj[10] = nullObj;
		KasDom.KasynoObj[11] = nullObj;
		KasDom.KasynoObj[12] = nullObj;
		KasDom.KasynoObj[13] = nullObj;
		KasDom.KasynoObj[14] = nullObj;
		
		
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		
		
		StartCoroutine(KlapsOut());
		BylaGra = true;
		AtlasMenu1.spriteMaterial.mainTexture = (Resources.Load("AtlasMenu",typeof(Texture)) as Texture);
		AtlasMenu2.spriteMaterial.mainTexture = (Resources.Load("AtlasMenuGraf",typeof(Texture)) as Texture);
		AtlasMenu3.spriteMaterial.mainTexture = (Resources.Load("AtlasPostacMenu",typeof(Texture)) as Texture);
		AtlasMemu4.spriteMaterial.mainTexture = (Resources.Load("AtlasSklep1",typeof(Texture)) as Texture);
		
		
		// Calls reset on every element of Org.instance.skrCos.
		for(int cos=0;cos<=(Org.instance.skrCos.Length-1);cos++){
			Org.instance.skrCos[cos].reset();
		}
		MaterialUfo.mainTexture = null;
		
		Resources.UnloadAsset(MaterialUpdt.mainTexture);
		Resources.UnloadAsset(MaterialJetPuck.mainTexture);
		Resources.UnloadAsset(MaterialJetPuckInt.mainTexture);
		Resources.UnloadAsset(MaterialAnim.mainTexture);
		Resources.UnloadAsset(MaterialEfek.mainTexture);
		Resources.UnloadAsset(MaterialWoda.mainTexture);
		// The UFO atlas is unloaded and its reference dropped, and a further unused-asset pass is
		// run.
		if(Org.instance.AtlasUfoText != null){
			Resources.UnloadAsset(Org.instance.AtlasUfoText);
			Org.instance.AtlasUfoText = null;
			Resources.UnloadUnusedAssets();
		}
		
		yield return new WaitForSeconds(0.3f);
		
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);
		
		// The same 15 slots are cleared again after the 0.3 s wait.
		KasDom.KasynoObj[0] = null;
		KasDom.KasynoObj[1] = null;
		KasDom.KasynoObj[2] = null;
		KasDom.KasynoObj[3] = null;
		KasDom.KasynoObj[4] = null;
		KasDom.KasynoObj[5] = null;
		KasDom.KasynoObj[6] = null;
		KasDom.KasynoObj[7] = null;
		KasDom.KasynoObj[8] = null;
		KasDom.KasynoObj[9] = null;
		KasDom.KasynoObj[10] = null; 
		KasDom.KasynoObj[11] = null;
		KasDom.KasynoObj[12] = null; 
		KasDom.KasynoObj[13] = null;
		KasDom.KasynoObj[14] = null;
		StoreInfo1.SetActive(false);
		StoreInfo2.SetActive(false);
		StoreInfoEnd.SetActive(true);
		StoreInfo3.SetActive(false);
		
		// The one-time UFO item at index 18 is revoked once used: both flags are cleared and both
		// arrays are saved again.
		if(Org.instance.UfoByloUzyte && Org.instance.ExtraUfo){
			Org.instance.ExtraUfo = false;
			Org.instance.UfoByloUzyte = false;
			Org.instance.WybranySPlayerObj[18] = false;
			Org.instance.StorePlayerObj[18] = false;
			Save.SaveBoolArray("StorePlayerObj",Org.instance.StorePlayerObj);
			Save.SaveBoolArray("WybranySPlayerObj",Org.instance.WybranySPlayerObj);
		}
		
		// Same one-time handling for the item at index 19.
		if(Org.instance.ExtraJetPuck && Org.instance.JetBulUzyty){
			Org.instance.WybranySPlayerObj[19] = false;
			Org.instance.StorePlayerObj[19] = false;
			Org.instance.JetBulUzyty = false;
			Org.instance.ExtraJetPuck = false;
			Save.SaveBoolArray("StorePlayerObj",Org.instance.StorePlayerObj);
			Save.SaveBoolArray("WybranySPlayerObj",Org.instance.WybranySPlayerObj);
		}
		
		// Checks each mission in WylosowaneMis that is not yet achieved. Mission 9 is evaluated at
		// most once per call through misZalGra, and the others each time they appear.
		for(int z=0;z<=(Achiv.instance.WylosowaneMis.Length-1);z++){
			if(Achiv.instance.WylosowaneMis[z] == 9){ if(!Achiv.instance.MisjeDoOsiag[9] && !misZalGra){ Mision9(); misZalGra=true; } }
			if(Achiv.instance.WylosowaneMis[z] == 26){ if(!Achiv.instance.MisjeDoOsiag[26]) { Mision26(); } }
			if(Achiv.instance.WylosowaneMis[z] == 29){ if(!Achiv.instance.MisjeDoOsiag[29]) { Mision29(); } }
			if(Achiv.instance.WylosowaneMis[z] == 34){ if(!Achiv.instance.MisjeDoOsiag[34]) { Mision34(); } }
		}
		
		PasekSrodekGr.SetActive(false);
	}

	/// <summary>
	/// Achieved at 2000 or more total coins; this method itself does not check whether the mission
	/// is already set.
	/// </summary>
	public virtual void  Mision9 (){
		if(Org.instance.TotalCoins>=2000){
			Achiv.instance.MisjeDoOsiag[9]=true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}
	
	/// <summary>
	/// Needs at least 10000 coins and item 6 selected.
	/// </summary>
	public virtual void  Mision26 (){
		if(Org.instance.TotalCoins>=10000 && Org.instance.WybranySPlayerObj[6] && !Achiv.instance.MisjeDoOsiag[26]){
			Achiv.instance.MisjeDoOsiag[26]=true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
		
	}
	
	/// <summary>
	/// Needs at least 5000 coins and item 8 selected.
	/// </summary>
	public virtual void  Mision29 (){
		if(Org.instance.TotalCoins>=5000 && Org.instance.WybranySPlayerObj[8] && !Achiv.instance.MisjeDoOsiag[29]){
			Achiv.instance.MisjeDoOsiag[29]=true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}
	
	/// <summary>
	/// Bounds are exclusive: FloorAchivd 150 passes, while 100 or 200 do not.
	/// </summary>
	public virtual void  Mision34 (){
		if(Org.instance.FloorAchivd>100 && Org.instance.FloorAchivd<200 && !Achiv.instance.MisjeDoOsiag[34]){
			Achiv.instance.MisjeDoOsiag[34]=true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}

	/// <summary>
	/// Enters gameplay. Curtains in, then the spinner, then menu objects hidden and textures
	/// swapped, then the Kasyno prefabs loaded, then curtains out, ads and the mission 0 count.
	/// </summary>
	public virtual IEnumerator  WlaczGre (){
		PasekSrodekGr.SetActive(true);
		// Touch tolerances are tightened for play (5 and 0.1); WlaczMenu restores 50 and 0.3.
		EasyTouch.SetStationnaryTolerance(5);
		EasyTouch.SetSwipeTolerance(0.1f);
		
		btnKonWGr.SetActive(false);
		btnPauzGr.SetActive(true);
		btnPlayGr.SetActive(false);
		
		StoreInfo1.SetActive(false);
		StoreInfo2.SetActive(false);
		StoreInfo3.SetActive(false);
		StoreInfoEnd.SetActive(false);
		
		// Stops any tween on kam00 and resets its local y to 0 so each game starts from the same
		// camera height.
		iTween.Stop(Org.instance.kam00);
		Org.instance.kam00.transform.locPosY(0);
		KlapsIn();
		yield return new WaitForSeconds(0.4f);
		
		smiglo.SetActive(true);
		yield return new WaitForSeconds(0.1f);
		
		MainMenu.SetActive(false);
		TouchG.SetActive(false);
		// The MainCamera tag moves from the NGUI camera to the game camera.
		CamNGUI.tag = "Untagged";
		Cam.tag = "MainCamera";
		WMenu = false;
		Gra.SetActive(true);
		OrgS.Podstrona = 4;
		tloGradient.SetActive(false);
		
		// Menu atlases are unloaded and the materials' references nulled so the menu textures can
		// be freed during play.
		Resources.UnloadAsset(AtlasMenu1.spriteMaterial.mainTexture);
		Resources.UnloadAsset(AtlasMenu2.spriteMaterial.mainTexture);
		Resources.UnloadAsset(AtlasMenu3.spriteMaterial.mainTexture);
		Resources.UnloadAsset(AtlasMemu4.spriteMaterial.mainTexture);
		AtlasMenu1.spriteMaterial.mainTexture = null;
		AtlasMenu2.spriteMaterial.mainTexture = null;
		AtlasMenu3.spriteMaterial.mainTexture = null;
		AtlasMemu4.spriteMaterial.mainTexture = null;
		
		MaterialUfo.mainTexture = null;
		if(Org.instance.AtlasUfoText != null){
			Resources.UnloadAsset(Org.instance.AtlasUfoText);
		}
		
		// Loads the gameplay, effects and explosion-animation atlases after the menu textures are
		// released.
		MaterialGra1.mainTexture = (Resources.Load("atlasGlowny",typeof(Texture2D)) as Texture2D);
		
		MaterialEfek.mainTexture = (Resources.Load("atlasEfekty",typeof(Texture2D)) as Texture2D);
		MaterialAnim.mainTexture = (Resources.Load("AtAnimExpl",typeof(Texture2D)) as Texture2D);
		
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		
		yield return new WaitForSeconds(0.1f);
		
		// Loads the prefabs only when slot 0 is empty. WlaczMenu empties all slots, so they are
		// reloaded on every entry into the game: "Kasyno1" to "Kasyno15" fill indices 0 to 14.
		if(KasDom.KasynoObj[0] == null	){
			KasDom.KasynoObj[0] = Resources.Load("Kasyno1") as GameObject;
			KasDom.KasynoObj[1] = Resources.Load("Kasyno2") as GameObject;
			KasDom.KasynoObj[2] = Resources.Load("Kasyno3") as GameObject;
			KasDom.KasynoObj[3] = Resources.Load("Kasyno4") as GameObject;
			KasDom.KasynoObj[4] = Resources.Load("Kasyno5") as GameObject;
			KasDom.KasynoObj[5] = Resources.Load("Kasyno6") as GameObject;
			KasDom.KasynoObj[6] = Resources.Load("Kasyno7") as GameObject;
			KasDom.KasynoObj[7] = Resources.Load("Kasyno8") as GameObject;
			KasDom.KasynoObj[8] = Resources.Load("Kasyno9") as GameObject;
			KasDom.KasynoObj[9] = Resources.Load("Kasyno10") as GameObject;
			KasDom.KasynoObj[10] = Resources.Load("Kasyno11") as GameObject;
			KasDom.KasynoObj[11] = Resources.Load("Kasyno12") as GameObject;
			KasDom.KasynoObj[12] = Resources.Load("Kasyno13") as GameObject;
			KasDom.KasynoObj[13] = Resources.Load("Kasyno14") as GameObject;
			KasDom.KasynoObj[14] = Resources.Load("Kasyno15") as GameObject;
		}
		
		Resources.UnloadUnusedAssets();
		
		
		yield return new WaitForSeconds(0.3f);
		
		smiglo.SetActive(false);
		StartCoroutine(KlapsOut());
		
		// Drops the three bars from y 120 to 0 over 0.4 s, ignoring time scale.
		iTween.MoveTo(PasekSrodekGr, iTween.Hash("y", 0 , "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad", "ignoretimescale", true));
		iTween.MoveTo(PasekRightGr, iTween.Hash("y", 0 , "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad", "ignoretimescale", true));
		iTween.MoveTo(PasekLeftGr, iTween.Hash("y", 0 , "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad", "ignoretimescale", true));
		
		
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);
		// Shows an interstitial when one is ready and TotalTime is exactly 0, meaning no session
		// time has been saved yet, or when TimeDoReklamy is at least 2.
		if(Prime31.AdMobAndroid.isInterstitialReady() && TotalTime == 0){
			AndroidSkd.ReklamaCSkrr.WlaczIntersititial();
		}
		
		if(Prime31.AdMobAndroid.isInterstitialReady() && AndroidSkd.ReklamaCSkrr.TimeDoReklamy >= 2){
			AndroidSkd.ReklamaCSkrr.WlaczIntersititial();
		}
		
		// Mission 0 counts game starts: with iloscGier at 0 or 1 it is raised and saved (0→1→2),
		// and at 2 the mission is marked achieved. misZal limits this to one step per call.
		bool misZal=false;
		for(int z=0;z<=(Achiv.instance.WylosowaneMis.Length-1);z++){
			if(Achiv.instance.WylosowaneMis[z] == 0){
				if(!Achiv.instance.MisjeDoOsiag[0] && !misZal){
					misZal = true;
					if(iloscGier < 2){
						iloscGier +=1;
						Save.SaveInt("iloscGier",iloscGier);
					}else{						
						Achiv.instance.MisjeDoOsiag[0] = true;
						Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
					}
				}
			}
		}
		
		
		
	}

	/// <summary>
	/// Reactivates the curtains if hidden and slides them to local x ±31 over 0.4 s. These tweens
	/// omit ignoretimescale, so they follow Time.timeScale.
	/// </summary>
	public virtual void  KlapsIn (){
		if(!Klap1.activeSelf){
			Klap1.SetActive(true);
			Klap2.SetActive(true);
		}
		
		iTween.MoveTo(Klap1, iTween.Hash("x", (31) , "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad"));
		iTween.MoveTo(Klap2, iTween.Hash("x", (-31) , "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad"));
	}

	/// <summary>
	/// Slides the curtains off to x ±1300, and after the same 0.4 s deactivates them so they stop
	/// drawing.
	/// </summary>
	public virtual IEnumerator  KlapsOut (){
		if(!Klap1.activeSelf){
			Klap1.SetActive(true);
			Klap2.SetActive(true);
		}
		
		
		iTween.MoveTo(Klap1, iTween.Hash("x", -1300 , "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad"));
		iTween.MoveTo(Klap2, iTween.Hash("x", 1300 , "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad"));
		
		yield return new WaitForSeconds(0.4f);
		Klap1.SetActive(false);
		Klap2.SetActive(false);
	}

	/// <summary>
	/// Whole hours and leftover whole minutes; seconds are dropped. For TotalTime 3750: hours =
	/// floor(3750/3600) = 1, minutes = floor(150/60) = 2.
	/// </summary>
	public virtual void  PrzeliczanieCZasu (){
		float GodzinyRes=Mathf.Floor(TotalTime/3600);
		float MinutyRes=Mathf.Floor((TotalTime-GodzinyRes*3600)/60);
		
		timeLebHour.text = GodzinyRes.ToString();
		timeLebMin.text = 	MinutyRes.ToString();
	}
}
