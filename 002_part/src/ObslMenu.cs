/*
 * Switches a Unity scene between a rotating main menu and gameplay, hiding each swap behind two
 * panels, Klap1 and Klap2. ZmianaStron maps a page number to an action: -1 to 3 rotate MainMenu to
 * a fixed angle and set the store info objects, 4 starts WlaczGre and 5 starts WlaczMenu. WlaczGre
 * unloads the menu atlas textures and loads the game textures and Kasyno prefabs. WlaczMenu
 * reverses that, saves play time, coins, mission counters and store flags, then checks missions.
 * State is shared through the Org.instance and Achiv.instance singletons, and Jezyk keeps at most
 * one language font texture loaded.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ObslMenu : MonoBehaviour
{
	public GameObject Klap1;
	public GameObject Klap2;
	
	/// <summary>
	/// Number of the page last chosen in ZmianaStron, kept as a float and compared against the int
	/// argument; a repeated request for the same page does nothing.
	/// </summary>
	public float WybrStr;
	public GameObject MenuG;
	
	public GameObject MainMenu;
	public Transform MainMenuT;
	
	/// <summary>
	/// True while the menu is showing: Start and WlaczMenu set it, and WlaczGre clears it.
	/// </summary>
	public bool WMenu;
	
	public Camera Cam;
	public Camera CamNGUI;
	public GameObject TouchG;
	public GameObject TouchG2;
	
	//org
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
	
	/// <summary>
	/// Set to true each time WlaczMenu returns from a game; nothing in this class reads it.
	/// </summary>
	public bool BylaGra;
	
	//store-tytul
	public GameObject StoreInfo1;
	public GameObject StoreInfo2;
	public GameObject StoreInfo3;
	public GameObject StoreInfoEnd;
	public Store StoreS;
	
	/// <summary>
	/// Total play time in seconds, loaded from storage; WlaczMenu adds OrgS.TimeS to it after each
	/// game and PrzeliczanieCZasu shows it as hours and minutes.
	/// </summary>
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
	/// Count of started games, kept only for mission 0; it is loaded in Awake and saved as it grows
	/// in WlaczGre.
	/// </summary>
	int iloscGier;
	public GameObject jezykPanel;
	public Transform PanelJ;
	
	public virtual void  Awake ()
	{
		Debug.Log("OOOOOOOOOOOOOOOOOOOOOOOOOOO");
		// Org is activated and enabled first, because Start and the coroutines read Org.instance.
		OrgS.gameObject.SetActive(true);
		OrgS.enabled=true;
		iloscGier=Load.LoadInt("iloscGier");
		// The game-only material textures are released here so that the menu starts with only the
		// menu atlases loaded from Resources.
		Resources.UnloadAsset(MaterialUpdt.mainTexture);
		Resources.UnloadAsset(MaterialJetPuck.mainTexture);
		Resources.UnloadAsset(MaterialJetPuckInt.mainTexture);
		Resources.UnloadAsset(MaterialAnim.mainTexture);
		Resources.UnloadAsset(MaterialEfek.mainTexture);
		Resources.UnloadAsset(MaterialWoda.mainTexture);
		
		AtlasMenu1.spriteMaterial.mainTexture=(Texture)(Resources.Load("AtlasMenu"));
		AtlasMenu2.spriteMaterial.mainTexture=(Texture)(Resources.Load("AtlasMenuGraf"));
		AtlasMenu3.spriteMaterial.mainTexture=(Texture)(Resources.Load("AtlasPostacMenu"));
		AtlasMemu4.spriteMaterial.mainTexture=(Texture)(Resources.Load("AtlasSklep1"));
		Resources.UnloadAsset(MaterialGra1.mainTexture);
		PasekSrodekGr.SetActive(false); 
	}
	
	public virtual void  Jezyk ( int id  )
	{
		// The first call stores a flag so that Start applies the saved language on later launches
		// instead of showing the language panel again.
		if(JezykPierwszyR==false)
		{
		JezykPierwszyR=true;
		Save.SaveBool("JezykPierwszyR",JezykPierwszyR);
		}
		
		AchivSkr.Jezyk(id);
		StoreSkr.Jezyk(id);
		tabMisSkr.Jezyk(id);
		AndroidSkd.Jezyk(id);
		WybranyJezyk=id;
		// Each branch loads the font texture for its language and unloads the other three. Id 0
		// unloads all four, and an id outside 0 to 4 leaves the font textures as they are.
		if(id==0)
		{
		Resources.UnloadAsset(FontM_De.mainTexture);
		Resources.UnloadAsset(FontM_Ru.mainTexture);
		Resources.UnloadAsset(FontM_Ch.mainTexture);
		Resources.UnloadAsset(FontM_PL.mainTexture);
		}
		else if(id==1)
		{
		FontM_De.mainTexture=(Texture)(Resources.Load("Font/AtlasDe"));
		Resources.UnloadAsset(FontM_Ru.mainTexture);
		Resources.UnloadAsset(FontM_Ch.mainTexture);
		Resources.UnloadAsset(FontM_PL.mainTexture);
		}
		else if(id==2)
		{
		Resources.UnloadAsset(FontM_De.mainTexture);
		FontM_Ru.mainTexture=(Texture)(Resources.Load("Font/AtlasRu"));
		Resources.UnloadAsset(FontM_Ch.mainTexture);
		Resources.UnloadAsset(FontM_PL.mainTexture);
		}
		else if(id==3)
		{
		Resources.UnloadAsset(FontM_De.mainTexture);
		Resources.UnloadAsset(FontM_Ru.mainTexture);
		FontM_Ch.mainTexture=(Texture)(Resources.Load("Font/AtlasChony"));
		Resources.UnloadAsset(FontM_PL.mainTexture);
		}
		else if(id==4)
		{
		Resources.UnloadAsset(FontM_De.mainTexture);
		Resources.UnloadAsset(FontM_Ru.mainTexture);
		Resources.UnloadAsset(FontM_Ch.mainTexture);
		FontM_PL.mainTexture=(Texture)(Resources.Load("Font/AtlasPl"));
		}
		
		Save.SaveInt("WybranyJezyk",id);
		// The choice is also written to the static LangSkrC.WybJezyk, then Start is run again by
		// hand on the three mission bars so they set themselves up under the new language.
		LangSkrC.WybJezyk=id;
		MisPasek1.Start();
		MisPasek2.Start();
		MisPasek3.Start();
	}

	public virtual   IEnumerator  Start ()
	{
		ReklamaDh2.SetActive(true);
		JezykPierwszyR=Load.LoadBool("JezykPierwszyR");
		WybranyJezyk=Load.LoadInt("WybranyJezyk");
		// On a first launch the language panel is created under PanelJ. Its local scale is reset
		// to 1 because assigning transform.parent keeps the world scale, not the local one.
		if(JezykPierwszyR== false)
		{
			GameObject newP=null;
			newP=Instantiate(jezykPanel,PanelJ.position,PanelJ.rotation) as GameObject;
			if(newP!=null)
			{
				newP.transform.parent=PanelJ;
				newP.transform.localScale=new Vector3(1,1,1);
			}
		}
		else
			Jezyk(WybranyJezyk);
		
		smiglo.SetActive(true);
		
		TotalTime=Load.LoadFloat("TotalTime");
		PrzeliczanieCZasu();
		// The three bars start at local y 120; WlaczGre tweens them down to y 0 when a game begins
		// and WlaczMenu moves them back.
		PasekSrodekGr.transform.localPosition=new Vector3(PasekSrodekGr.transform.localPosition.x,120,PasekSrodekGr.transform.localPosition.z);
		PasekRightGr.transform.localPosition=new Vector3(PasekRightGr.transform.localPosition.x,120,PasekRightGr.transform.localPosition.z);
		PasekLeftGr.transform.localPosition=new Vector3(PasekLeftGr.transform.localPosition.x,120,PasekLeftGr.transform.localPosition.z);			
		StoreInfoEnd.SetActive(false);
		MuzaMenu=(AudioClip)Resources.Load("MuzaMMM");
		SMSource.GetComponent<AudioSource>().clip=MuzaMenu;  	
		SMSource.GetComponent<AudioSource>().Play();
		Gra.SetActive(false);
		smiglo.SetActive(false);		
		StartCoroutine(KlapsOut());	
		WMenu=true;
		// Tagging the UI camera MainCamera makes Camera.main resolve to it while the menu is up;
		// WlaczGre moves the tag to Cam.
		CamNGUI.tag="MainCamera";
		TouchG.SetActive(true);
		Resources.UnloadUnusedAssets();	
		// The EasyTouch receiver is set after a short wait rather than at once; WlaczMenu and
		// WlaczGre follow the same step.
		yield return new WaitForSeconds(0.1f);
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);	
	}

	public virtual void  ZmianaJezyk ( int id  )
	{
	}

	public virtual void  Update ()
	{
	}

	public virtual void  ZmianaStron ( int GlMenuNr  )
	{
		bool y=true;
		
		// Returns at once when the requested page equals WybrStr. Any other number hides
		// ReklamaDh2, even one that matches none of the cases below.
		if(GlMenuNr!=WybrStr)
		{
			ReklamaDh2.SetActive(false);
			
			if(GlMenuNr==-1)
			{
			WybrStr=-1.0f;
			
			// Page -1 rotates the menu to z -140, page 1 to -90, page 0 to -45, page 2 to 45 and
			// page 3 to 0. The oncomplete names are messages that iTween sends to MainMenu when
			// the rotation ends.
			iTween.RotateTo( MainMenu, iTween.Hash("z",-140,"time",2,"islocal",true
		,"easetype","easeOutElastic","oncomplete","Zero","ignoretimescale",true) );
			
			StoreInfo1.SetActive(false);
			StoreInfo2.SetActive(false);
			StoreInfo3.SetActive(false);
			StoreInfoEnd.SetActive(false);
			}
			
			if(GlMenuNr==1)
			{		
			WybrStr=1.0f;
		
			iTween.RotateTo( MainMenu, iTween.Hash("z",-90,"time",2,"islocal",true
		,"easetype","easeOutElastic","oncomplete","Jeden","ignoretimescale",true) );
			
			StoreInfo1.SetActive(false);
			StoreInfo2.SetActive(false);
			StoreInfo3.SetActive(false);
			StoreInfoEnd.SetActive(false);
			}
			
			if(GlMenuNr==0)
			{
			WybrStr=0;
		
			iTween.RotateTo( MainMenu, iTween.Hash("z",-45,"time",2,"islocal",true
		,"easetype","easeOutElastic","oncomplete","Dwa","ignoretimescale",true) );
					
			StoreInfo1.SetActive(false);
			StoreInfo2.SetActive(false);
			StoreInfo3.SetActive(false);
			StoreInfoEnd.SetActive(false);
			}
			
			if(GlMenuNr==2)
			{
			// The store page sets StoreS.Odswiez and shows store info 1 and 2; info 3 appears only
			// when OrgS.AndroidWer is true.
			StoreS.Odswiez=true;
			WybrStr=2;
			
			iTween.RotateTo( MainMenu, iTween.Hash("z",45,"time",2,"islocal",true
		,"easetype","easeOutElastic","oncomplete","Trzy","ignoretimescale",true) );
								
			StoreInfo1.SetActive(true);
			StoreInfo2.SetActive(true);
			StoreInfoEnd.SetActive(false);
			if(OrgS.AndroidWer==y) StoreInfo3.SetActive(true);
			}
					
			if(GlMenuNr==3)
			{
			WybrStr=3;
			
			iTween.RotateTo( MainMenu, iTween.Hash("z",0,"time",1.9f,"islocal",true
		,"easetype","easeOutElastic","oncomplete","Cztery","ignoretimescale",true) );
			
			StoreInfo1.SetActive(false);
			StoreInfo2.SetActive(false);
			StoreInfoEnd.SetActive(true);
			StoreInfo3.SetActive(false);
			}
			
			if(GlMenuNr==5)
			{
			WybrStr=5;
			StartCoroutine(WlaczMenu());
			}
			
			if(GlMenuNr==4)
			{
			// Stopping the MainMenu rotation stops any elastic tween still running while the game
			// is loaded.
			WybrStr=4;
			StartCoroutine(WlaczGre());
			iTween.Stop(MainMenu);
			}
		}
	}

	public virtual   IEnumerator  WlaczMenu ()
	{	
		bool avc=true;
		// These are the menu values for stationary and swipe tolerance; WlaczGre sets them to 5
		// and 0.1 for gameplay.
		EasyTouch.SetStationnaryTolerance(50); 
		EasyTouch.SetSwipeTolerance(0.3f); 		
		
		PasekSrodekGr.transform.localPosition=new Vector3(PasekSrodekGr.transform.localPosition.x,120,PasekSrodekGr.transform.localPosition.z);
		PasekRightGr.transform.localPosition=new Vector3(PasekRightGr.transform.localPosition.x,120,PasekRightGr.transform.localPosition.z);
		PasekLeftGr.transform.localPosition=new Vector3(PasekLeftGr.transform.localPosition.x,120,PasekLeftGr.transform.localPosition.z);
				
		TotalTime+=OrgS.TimeS;
		Save.SaveFloat("TotalTime",TotalTime);
		PrzeliczanieCZasu();
		// Resetting z to 0 matches the page 3 angle, and the StoreInfoEnd state set later matches
		// page 3 as well.
		MainMenuT.localEulerAngles=new Vector3(MainMenuT.localEulerAngles.x,MainMenuT.localEulerAngles.y,0);
		
		// Panels close over 0.4 s and the wait has the same length, so the swaps below happen
		// behind closed panels.
		KlapsIn();
		yield return new WaitForSeconds(0.4f);
		
		MuzaMenu=(AudioClip)Resources.Load("MuzaMMM");
		SMSource.GetComponent<AudioSource>().clip=MuzaMenu;  	
		SMSource.GetComponent<AudioSource>().Play();
		CamObsSkr.music=null;
		
		// Store flags, coins and mission counters are saved before the game objects are destroyed,
		// so progress made during the game is stored.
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
		
		if(Org.instance.UfoKontGame!=null) Destroy(Org.instance.UfoKontGame);
		if(Org.instance.JetPuckObj!=null) Destroy(Org.instance.JetPuckObj);
		if(Org.instance.prelJetPuck!=null) Destroy(Org.instance.prelJetPuck);
		if(Org.instance.PlayerWgrze!=null) Destroy(Org.instance.PlayerWgrze);
		
		
		WMenu=true;
		CamNGUI.tag="MainCamera";
		TouchG.SetActive(true);
		tloGradient.SetActive(true);
		
		yield return new WaitForSeconds(0.1f);
		GameObject pusty=null;
		
		// Clearing every KasynoObj slot drops the references to the loaded prefabs before
		// UnloadUnusedAssets runs. WlaczGre reloads all fifteen only when slot 0 is null.
		KasDom.KasynoObj[0]=pusty;				
		KasDom.KasynoObj[1]=pusty;
		KasDom.KasynoObj[2]=pusty;
		KasDom.KasynoObj[3]=pusty;
		KasDom.KasynoObj[4]=pusty;
		KasDom.KasynoObj[5]=pusty;
		KasDom.KasynoObj[6]=pusty;
		KasDom.KasynoObj[7]=pusty;
		KasDom.KasynoObj[8]=pusty;
		KasDom.KasynoObj[9]=pusty;
		KasDom.KasynoObj[10]=pusty;
		KasDom.KasynoObj[11]=pusty;
		KasDom.KasynoObj[12]=pusty;
		KasDom.KasynoObj[13]=pusty;
		KasDom.KasynoObj[14]=pusty;	
		
		Resources.UnloadUnusedAssets();
		System.GC.Collect();
		
		StartCoroutine(KlapsOut());		
		BylaGra=true;		
		
		AtlasMenu1.spriteMaterial.mainTexture=(Texture)(Resources.Load("AtlasMenu",typeof(Texture)));
		AtlasMenu2.spriteMaterial.mainTexture=(Texture)(Resources.Load("AtlasMenuGraf",typeof(Texture)));
		AtlasMenu3.spriteMaterial.mainTexture=(Texture)(Resources.Load("AtlasPostacMenu",typeof(Texture)));
		AtlasMemu4.spriteMaterial.mainTexture=(Texture)(Resources.Load("AtlasSklep1",typeof(Texture)));
		
		// The game textures are detached or unloaded only after the menu atlases are assigned
		// again, so the menu is not drawn without them.
		for(int a=0;a<=Org.instance.skrCos.Length-1;a++) Org.instance.skrCos[a].reset();
		MaterialUfo.mainTexture=null;
		Resources.UnloadAsset(MaterialUpdt.mainTexture);
		Resources.UnloadAsset(MaterialJetPuck.mainTexture);
		Resources.UnloadAsset(MaterialJetPuckInt.mainTexture);
		Resources.UnloadAsset(MaterialAnim.mainTexture);
		Resources.UnloadAsset(MaterialEfek.mainTexture);
		Resources.UnloadAsset(MaterialWoda.mainTexture);
		
		if(Org.instance.AtlasUfoText!=null)
		{
			Resources.UnloadAsset(Org.instance.AtlasUfoText);
			Org.instance.AtlasUfoText=null;
			Resources.UnloadUnusedAssets();
		}
		
		yield return new WaitForSeconds(0.3f);
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);
		KasDom.KasynoObj[0]=null;				
		KasDom.KasynoObj[1]=null;
		KasDom.KasynoObj[2]=null;
		KasDom.KasynoObj[3]=null;
		KasDom.KasynoObj[4]=null;
		KasDom.KasynoObj[5]=null;
		KasDom.KasynoObj[6]=null;
		KasDom.KasynoObj[7]=null;
		KasDom.KasynoObj[8]=null;
		KasDom.KasynoObj[9]=null;
		KasDom.KasynoObj[10]=null;
		KasDom.KasynoObj[11]=null;
		KasDom.KasynoObj[12]=null;
		KasDom.KasynoObj[13]=null;
		KasDom.KasynoObj[14]=null;	
		
		StoreInfo1.SetActive(false);
		StoreInfo2.SetActive(false);
		StoreInfoEnd.SetActive(true);
		StoreInfo3.SetActive(false);
		// A single-use UFO (item 18) or jet item (item 19) that was both granted as extra and used
		// is removed from the owned and selected arrays. Both arrays are then saved.
		if(Org.instance.UfoByloUzyte==avc && Org.instance.ExtraUfo==avc)
		{
			Org.instance.ExtraUfo=false;
			Org.instance.UfoByloUzyte=false;
			Org.instance.WybranySPlayerObj[18]=false;
			Org.instance.StorePlayerObj[18]=false;	
		}
		
		if(Org.instance.ExtraJetPuck==avc && Org.instance.JetBulUzyty==avc)
		{
		Org.instance.WybranySPlayerObj[19]=false;
		Org.instance.StorePlayerObj[19]=false;
		Org.instance.JetBulUzyty=false;
		Org.instance.ExtraJetPuck=false;
		}
		Save.SaveBoolArray("StorePlayerObj",Org.instance.StorePlayerObj);
		Save.SaveBoolArray("WybranySPlayerObj",Org.instance.WybranySPlayerObj);
		
		// Mission 9 is checked at most once per return, guarded by zrobiony. Missions 26, 29 and
		// 34 run for each matching drawn entry, but each also checks its own completion flag.
		bool zrobiony=false;
		for(int a=0;a<=Achiv.instance.WylosowaneMis.Length-1;a++)
		{					
			if(Achiv.instance.WylosowaneMis[a]==9 && Achiv.instance.MisjeDoOsiag[9]==false && zrobiony==false)
			{
				Mision9();
				zrobiony=true;
			}
			if(Achiv.instance.WylosowaneMis[a]==26 && Achiv.instance.MisjeDoOsiag[26]==false) Mision26();
			if(Achiv.instance.WylosowaneMis[a]==29 && Achiv.instance.MisjeDoOsiag[29]==false) Mision29();
			if(Achiv.instance.WylosowaneMis[a]==34 && Achiv.instance.MisjeDoOsiag[34]==false) Mision34();
		}	
		
		PasekSrodekGr.SetActive(false); 
	}
	public virtual   IEnumerator  WlaczGre ()
	{	
		bool id=true;
		
		// The middle bar is shown here and hidden again at the end of WlaczMenu.
		PasekSrodekGr.SetActive(true); 
		EasyTouch.SetStationnaryTolerance(5);
		EasyTouch.SetSwipeTolerance(0.1f); 				
		
		btnKonWGr.SetActive(false);
		btnPauzGr.SetActive(true);
		btnPlayGr.SetActive(false);
		
		StoreInfo1.SetActive(false);
		StoreInfo2.SetActive(false);
		StoreInfo3.SetActive(false);
		StoreInfoEnd.SetActive(false);
		
		iTween.Stop(Org.instance.kam00);
		Org.instance.kam00.transform.localPosition=new Vector3(Org.instance.kam00.transform.localPosition.x,0,Org.instance.kam00.transform.localPosition.z);
	
		// Timeline: panels close over 0.4 s, smiglo appears, and after 0.1 s the menu is swapped
		// for the game and the camera tag moves to Cam.
		KlapsIn();
		yield return new WaitForSeconds(0.4f);	
		smiglo.SetActive(true);	
		yield return new WaitForSeconds(0.1f);
		MainMenu.SetActive(false);
		TouchG.SetActive(false);
		CamNGUI.tag="Untagged";
		Cam.tag="MainCamera";
		WMenu=false;	
		Gra.SetActive(true);
		OrgS.Podstrona=4;	
		tloGradient.SetActive(false);
		
		// Menu atlas textures are unloaded and then detached. The game atlases are loaded in their
		// place, and WlaczMenu restores the menu ones.
		Resources.UnloadAsset(AtlasMenu1.spriteMaterial.mainTexture);
		Resources.UnloadAsset(AtlasMenu2.spriteMaterial.mainTexture);
		Resources.UnloadAsset(AtlasMenu3.spriteMaterial.mainTexture);
		Resources.UnloadAsset(AtlasMemu4.spriteMaterial.mainTexture);
		
		AtlasMenu1.spriteMaterial.mainTexture=null;
		AtlasMenu2.spriteMaterial.mainTexture=null;
		AtlasMenu3.spriteMaterial.mainTexture=null;
		AtlasMemu4.spriteMaterial.mainTexture=null;
		
		MaterialUfo.mainTexture=null;
		if(Org.instance.AtlasUfoText!=null) Resources.UnloadAsset(Org.instance.AtlasUfoText);
		MaterialGra1.mainTexture=(Texture2D)(Resources.Load("atlasGlowny",typeof(Texture2D)));
		MaterialEfek.mainTexture=(Texture2D)(Resources.Load("atlasEfekty",typeof(Texture2D)));
	  	MaterialAnim.mainTexture=(Texture2D)(Resources.Load("AtAnimExpl",typeof(Texture2D)));
	  	
		Resources.UnloadUnusedAssets();
		System.GC.Collect();

		yield return new WaitForSeconds(0.1f);
		
		// The Kasyno1 to Kasyno15 prefabs load only when slot 0 is empty: on the first game, or
		// after WlaczMenu cleared the slots.
		if(KasDom.KasynoObj[0]==null)
		{
		KasDom.KasynoObj[0]=(GameObject)Resources.Load("Kasyno1");				
		KasDom.KasynoObj[1]=(GameObject)Resources.Load("Kasyno2");
		KasDom.KasynoObj[2]=(GameObject)Resources.Load("Kasyno3");
		KasDom.KasynoObj[3]=(GameObject)Resources.Load("Kasyno4");
		KasDom.KasynoObj[4]=(GameObject)Resources.Load("Kasyno5");
		KasDom.KasynoObj[5]=(GameObject)Resources.Load("Kasyno6");
		KasDom.KasynoObj[6]=(GameObject)Resources.Load("Kasyno7");
		KasDom.KasynoObj[7]=(GameObject)Resources.Load("Kasyno8");
		KasDom.KasynoObj[8]=(GameObject)Resources.Load("Kasyno9");
		KasDom.KasynoObj[9]=(GameObject)Resources.Load("Kasyno10");
		KasDom.KasynoObj[10]=(GameObject)Resources.Load("Kasyno11");
		KasDom.KasynoObj[11]=(GameObject)Resources.Load("Kasyno12");
		KasDom.KasynoObj[12]=(GameObject)Resources.Load("Kasyno13");
		KasDom.KasynoObj[13]=(GameObject)Resources.Load("Kasyno14");
		KasDom.KasynoObj[14]=(GameObject)Resources.Load("Kasyno15");
		}
		
		Resources.UnloadUnusedAssets();
		
		yield return new WaitForSeconds(0.3f);
		smiglo.SetActive(false);
		StartCoroutine(KlapsOut());
		
		// The bars drop from y 120 to y 0 over 0.4 s, ignoring time scale so that they still move
		// if the game's time scale is changed.
		iTween.MoveTo(PasekSrodekGr,  iTween.Hash("y",0,"time",0.4f,"islocal",true,"easetype","easeInOutQuad","ignoretimescale",true));
		iTween.MoveTo(PasekRightGr,  iTween.Hash("y",0,"time",0.4f,"islocal",true,"easetype","easeInOutQuad","ignoretimescale",true));
		iTween.MoveTo(PasekLeftGr,  iTween.Hash("y",0,"time",0.4f,"islocal",true,"easetype","easeInOutQuad","ignoretimescale",true));
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);
		
		// An interstitial is requested when one is ready and either no play time has been recorded
		// yet or ReklamaCSkrr.TimeDoReklamy is at least 2.
		if(Prime31.AdMobAndroid.isInterstitialReady()==id && TotalTime==0) AndroidSkd.ReklamaCSkrr.WlaczIntersititial();
		if(Prime31.AdMobAndroid.isInterstitialReady()==id && AndroidSkd.ReklamaCSkrr.TimeDoReklamy>=2) AndroidSkd.ReklamaCSkrr.WlaczIntersititial();
		
		bool gotowe=false;
		for(int a=0;a<=Achiv.instance.WylosowaneMis.Length-1;a++)
		{
			// Mission 0 uses only the first matching entry. Starting with iloscGier at 0, the
			// first two games raise it to 1 and 2, and the third marks the mission done and saves
			// it.
			if(Achiv.instance.WylosowaneMis[a]==0 && Achiv.instance.MisjeDoOsiag[0]==false && gotowe==false)
			{
				gotowe=true;
				if(iloscGier<2)
				{
				iloscGier++;						
				Save.SaveInt("iloscGier",iloscGier);
				}
				else
				{
				Achiv.instance.MisjeDoOsiag[0]=true;						
				Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);	
				}
			}
		}
	}
	public virtual void  KlapsIn ()
	{
		// Only Klap1 is checked; both panels are activated together so they slide as a pair.
		if(Klap1.activeSelf==false)
		{
		Klap1.SetActive(true);
		Klap2.SetActive(true);
		}
		// Panels move to x 31 and -31 over 0.4 s and stay active; KlapsOut opens and hides them.
		iTween.MoveTo(Klap1,  iTween.Hash("x",31,"time",0.4f,"islocal",true,"easetype","easeInOutQuad"));				
		iTween.MoveTo(Klap2,  iTween.Hash("x",-31,"time",0.4f,"islocal",true,"easetype","easeInOutQuad"));
	} 		
	/// <summary>
	/// Must be run through StartCoroutine. It slides the panels out to x -1300 and 1300, then
	/// deactivates both after the 0.4 s tween.
	/// </summary>
	public virtual   IEnumerator  KlapsOut ()
	{
		if(Klap1.activeSelf==false)
		{
		Klap1.SetActive(true);
		Klap2.SetActive(true);
		}
		iTween.MoveTo(Klap1,  iTween.Hash("x",-1300,"time",0.4f,"islocal",true,"easetype","easeInOutQuad"));				
		iTween.MoveTo(Klap2,  iTween.Hash("x",1300,"time",0.4f,"islocal",true,"easetype","easeInOutQuad"));
		yield return new WaitForSeconds(0.4f);
		Klap1.SetActive(false);
		Klap2.SetActive(false);	
	} 
	public virtual void  PrzeliczanieCZasu ()
	{
		// Example: a TotalTime of 7530 gives hours floor(2.09) = 2 and minutes floor(330/60) = 5.
		// The labels read 2 and 5, and leftover seconds are dropped.
		var hours=Mathf.Floor(TotalTime/3600);
		var minutes = Mathf.Floor ((TotalTime - hours * 3600) / 60);		
		timeLebHour.text=hours.ToString();
		timeLebMin.text=minutes.ToString();
	}	
	public virtual void  Mision9 ()
	{	
		// Completes mission 9 once total coins reach 2000, then saves the mission array.
		if(Org.instance.TotalCoins>=2000)
		{
			Achiv.instance.MisjeDoOsiag[9]=true;						
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);	
		}
	}
	public virtual void  Mision26 ()
	{	
		bool y=true;
		
		// Needs 10000 coins with player item 6 selected. The flag check means a second call, made
		// when the mission appears twice in the drawn list, changes nothing.
		if(Org.instance.TotalCoins>=10000 && Org.instance.WybranySPlayerObj[6]==y && Achiv.instance.MisjeDoOsiag[26]==false)
		{
			Achiv.instance.MisjeDoOsiag[26]=true;						
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);	
		}
	}
	
	public virtual void  Mision29 ()
	{	
		bool y=true;
		// Same pattern as mission 26, but with a 5000 coin threshold and player item 8.
		if(Org.instance.TotalCoins>=5000 && Org.instance.WybranySPlayerObj[8]==y && Achiv.instance.MisjeDoOsiag[29]==false)
		{
			Achiv.instance.MisjeDoOsiag[29]=true;						
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);	
		}
	}
	
	public virtual void  Mision34 ()
	{	
		// Both bounds are strict: a FloorAchivd of 150 completes the mission, while 100 and 200 do
		// not.
		if(Org.instance.FloorAchivd>100 && Org.instance.FloorAchivd<200 && Achiv.instance.MisjeDoOsiag[34]==false)
		{
			Achiv.instance.MisjeDoOsiag[34]=true;						
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);	
		}
	}
	
	public ObslMenu ()
	{
	}
}
