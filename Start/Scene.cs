// The first scene, built from the game's own classes as the scene file would hold them: the launch objects, the named objects
// the scripts find, one object for each menu, store, pause and dialog button (named so that "tap" reaches it), the player prefab
// and the intro's animation clips with their events. The values are the scene's own (page numbers, item ids, prices); art and
// other prefabs are blank placeholders, and any other empty reference is filled by Binder.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static partial class Scene
{
	static List<GameObject> roots;

	/// <summary>Array sizes the scene gives ("Class.field"); any other array of a game script gets one element.</summary>
	static readonly Dictionary<string, int> sizes = new Dictionary<string, int>
	{
		{ "Org.kosci", 3 }, { "Org.Asound", 4 }, { "Org.Obj1ExUnLock", 45 }, { "Org.MonKont6", 3 },
		{ "Achiv.AchivTytul", 14 }, { "Achiv.AchivOpis", 14 },
		{ "Achiv.MisjeTytuly", 37 }, { "Achiv.MisjeID", 37 }, { "Achiv.KoncowePaski", 3 },
		{ "Store.ObjOpis", 45 }, { "Store.ObjTytul", 45 }, { "Store.Gwiazdki", 5 }, { "MisjeTabl.Gwiazdka", 5 },
		{ "End.lewelExpVal", 92 },
		{ "gwUnlock.Gwiazdki", 4 },
	};

	/// <summary>References the game sets itself while it runs; the scene leaves them empty.</summary>
	static readonly HashSet<string> runtime = new HashSet<string>
	{
		"Org.PlayerWgrze", "Org.PlayerInG", "Org.UfoKontGame", "Org.JetPuckObj", "Org.prelJetPuck", "Org.NowyDom",
		"Org.StaryDom", "Org.AtlasUfoText", "Org.DomyZestaw1S", "Org.skrCos", "AndrObsluga.PauzaB", "ObslMenu.MuzaMenu",
		"camGlob.music", "LangSkr.AnchorSrodek", "LangSkr.LangSkrCC", "AchivShow.napis1", "AchivShow.napis2", "AchivShow.napis3",
		"You.OrgObj", "You.KamHolder", "You.KamHolder0", "You.cam", "You.SkrKostka", "You.ASource3", "You.ASource4",
		"You.AsSourceB", "You.kol", "You.trans",
	};

	/// <summary>The components a scene object has where the scripts ask it for one ("Class.field").</summary>
	static readonly Dictionary<string, Type[]> parts = new Dictionary<string, Type[]>
	{
		{ "Org.heliS", new[] { typeof(AudioSource) } }, { "End.DestrKont", new[] { typeof(AudioSource) } },
		{ "MisjeTabl.adObiekt", new[] { typeof(AudioSource) } }, { "AchivSkr.ASource", new[] { typeof(AudioSource) } },
		{ "btnPlayP.sourceA", new[] { typeof(AudioSource) } }, { "HitCombo.sourceA", new[] { typeof(AudioSource) } },
		{ "MegaDestr.sourceA", new[] { typeof(AudioSource) } }, { "bonusP.sourceA", new[] { typeof(AudioSource) } },
		{ "touchSklep.SSource", new[] { typeof(AudioSource) } }, { "bombBank.ASurce2", new[] { typeof(AudioSource) } },
		{ "Store.ASource", new[] { typeof(AudioSource) } }, { "End.AusioS", new[] { typeof(AudioSource) } },
		{ "Store.Gwiazdki", new[] { typeof(gwUnlock) } }, { "Org.kosci", new[] { typeof(Rigidbody) } },
	};

	/// <summary>The objects made so far, by name.</summary>
	static Dictionary<string, GameObject> named;

	static GameObject Root(string name, params Type[] components)
	{
		GameObject go = EngineLoop.NewPrefab(name);
		foreach (Type t in components) go.AddComponent(t);
		roots.Add(go);
		named[name] = go;
		return go;
	}

	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = EngineLoop.NewPrefab(name);
		foreach (Type t in components) go.AddComponent(t);
		go.transform.parent = parent.transform;
		named[name] = go;
		return go;
	}

	static GameObject Obj(string name) { return named[name]; }
	static T Get<T>(string name) where T : Component { return named[name].GetComponent<T>(); }

	/// <summary>A button: an object under the parent with the script whose OnClick or OnPress does the job.</summary>
	static T Button<T>(GameObject parent, string name) where T : Component
	{
		return Child(parent, name, typeof(T)).GetComponent<T>();
	}

	/// <summary>Builds the first scene and wakes it.</summary>
	public static void Build()
	{
		roots = new List<GameObject>();
		named = new Dictionary<string, GameObject>();
		Launch();
		Menu();
		AchievementList();
		StoreScreen();
		Game();
		Run();
		Missiles();
		Loaded();
		Water();
		FurniturePools();
		Rooms();
		Hazards();
		Cameras();
		FollowCamera();
		Binder.Bind(roots, Size, Leave, Parts);
		EngineLoop.AddToScene(roots.ToArray());
	}

	/// <summary>Fills a prefab's empty references as the scene's are filled, with its placeholders inside it.</summary>
	public static GameObject Fill(GameObject prefab)
	{
		Binder.Bind(new List<GameObject> { prefab }, Size, Leave, Parts, prefab);
		return prefab;
	}

	/// <summary>The launch objects and the objects the scripts find by name.</summary>
	static void Launch()
	{
		Root("Org", typeof(Org));
		Root("Achivmenty", typeof(Achiv));
		Root("AchivPopup", typeof(AchivSkr));
		Root("LangObj", typeof(LangSkrC));
		Root("AndrObsluga", typeof(AndrObsluga), typeof(Prime31.AdMobAndroidEventListener), typeof(myUnityAds), typeof(ReklamaC));
		// The billing listener on an object of its own: its Kupuje must not answer the buttons' "Kupuje" sent to AndrObsluga.
		Child(Obj("AndrObsluga"), "GoogleIABEventListener", typeof(Prime31.GoogleIABEventListener));
		Root("ObslMenu", typeof(ObslMenu));
		Root("Store", typeof(Store), typeof(ObslugaStoreCS));
		Root("MisjeTabl", typeof(MisjeTabl));
		for (int i = 0; i < 3; i++) Root("MisjePasek" + (i + 1), typeof(MisjePasek)).GetComponent<MisjePasek>().Id = i;
		Root("End", typeof(End), typeof(AudioSource));
		Root("mojGameCenter", typeof(mojGameCenter));
		Root("camGlob", typeof(camGlob));
		Root("TouchObj", typeof(TouchNew));
		Root("EasyTouch", typeof(EasyTouch));

		Root("kKmm");
		Root("kamHolder00");
		Root("BombCos", typeof(bombCos));
		foreach (string n in new[] { "skrCos_DSzka", "skrCos_Fotel", "skrCos_Gaz", "skrCos_Kosz", "skrCos_mszfka", "skrCos_Pralka",
			"skrCos_Stolek", "skrCos_Sejf", "skrCos_W", "skrCos_Lod" })
			Root(n, typeof(skr));
		foreach (string n in new[] { "ASource1", "ASource4", "ASource5_bonusy" }) Root(n, typeof(AudioSource));
		Root("AnchorDolSrodek");
		Root("PanelSrodekG");

		Org org = Get<Org>("Org");
		org.ObslMenuS = Get<ObslMenu>("ObslMenu");
		org.AchivSkryp = Get<Achiv>("Achivmenty");
		org.AchivObj = Obj("Achivmenty");
		org.EndS = Get<End>("End");
		org.EndObj = Obj("End");
		org.touch = Get<TouchNew>("TouchObj");
		org.TouchObj = Obj("TouchObj");
		org.CamGlob = Obj("camGlob");
		org.kamHolder = Obj("kKmm").transform;
		org.kam00 = Obj("kamHolder00");
		org.StoreAppSkryp = Get<ObslugaStoreCS>("Store");
		org.EasyTouchSkr = Get<EasyTouch>("EasyTouch");
		Get<Achiv>("Achivmenty").AchivObj = Obj("AchivPopup");
		Get<End>("End").gameCentObj = Obj("mojGameCenter");
		Get<End>("End").AndrObj = Obj("AndrObsluga");
		// The end screen's mission bars are the three MisjePasek; MisjeTabl plays the star sound on its own source.
		End end = Get<End>("End");
		end.pasek1 = Obj("MisjePasek1"); end.pasek2 = Obj("MisjePasek2"); end.pasek3 = Obj("MisjePasek3");
		Obj("MisjeTabl").AddComponent<AudioSource>();
	}

	/// <summary>The menu dial with its pages, the language panel, sound and music, pause, exit and the links.</summary>
	static void Menu()
	{
		GameObject menu = Root("MainMenu", typeof(wyrowanie));
		GameObject ui = Root("UI");
		ObslMenu om = Get<ObslMenu>("ObslMenu");
		om.MainMenu = menu;
		om.MainMenuT = menu.transform;
		om.OrgS = Get<Org>("Org");
		om.Gra = Root("Gra");
		Get<Org>("Org").GraKont = om.Gra;
		om.StoreS = om.StoreSkr = Get<Store>("Store");
		om.AchivSkr = Get<Achiv>("Achivmenty");
		om.tabMisSkr = Get<MisjeTabl>("MisjeTabl");
		om.AndroidSkd = Get<AndrObsluga>("AndrObsluga");
		om.SkrLangSkrC = Get<LangSkrC>("LangObj");
		om.CamObsSkr = Get<camGlob>("camGlob");
		om.EasyT = Get<EasyTouch>("EasyTouch");
		om.MisPasek1 = Get<MisjePasek>("MisjePasek1");
		om.MisPasek2 = Get<MisjePasek>("MisjePasek2");
		om.MisPasek3 = Get<MisjePasek>("MisjePasek3");
		om.TouchG = Child(ui, "TouchG");
		om.PanelJ = Child(ui, "PanelJ").transform;
		om.jezykPanel = LanguagePanel();

		// The dial's pages: a tap turns to the page its button names.
		foreach (int page in new[] { -1, 0, 1, 2, 3, 4, 5 })
			Button<btnClickMenu>(menu, "btnClickMenu" + page).przeniesDo = page;
		Child(Button<btnDzwiek>(menu, "btnDzwiek").gameObject, "BelkaDzwiek");
		Get<btnDzwiek>("btnDzwiek").Belka = Obj("BelkaDzwiek");
		Child(Button<btmMusic>(menu, "btmMusic").gameObject, "BelkaMusic");
		Get<btmMusic>("btmMusic").Belka = Obj("BelkaMusic");
		Button<btnLangg>(menu, "btnLangg").InstLang = om.jezykPanel;
		Get<btnLangg>("btnLangg").Panel = om.PanelJ;
		Get<wyrowanie>("MainMenu").skrMisje = Button<tabelkaBtnn>(menu, "tabelkaBtnn");
		TekstL1 label = Child(menu, "TekstPlay", typeof(UILabel), typeof(TekstL1)).GetComponent<TekstL1>();
		label.TexEng = "PLAY"; label.TexDe = "SPIELEN"; label.texRu = "ИГРАТЬ"; label.TexChiny = "开始"; label.texPL = "GRAJ";
		// The other kinds of label: TekstL2 changes its text and font as TekstL1 does; TekstLL2 and TekstLL3 only the font.
		TekstL2 label2 = Child(menu, "TekstStore", typeof(UILabel), typeof(TekstL2)).GetComponent<TekstL2>();
		label2.TexEng = "STORE"; label2.TexDe = "LADEN"; label2.texRu = "МАГАЗИН"; label2.TexChiny = "商店"; label2.texPL = "SKLEP";
		Child(menu, "TekstRekord", typeof(UILabel), typeof(TekstLL2)).GetComponent<UILabel>().text = "0";
		Child(menu, "TekstCzas", typeof(UILabel), typeof(TekstLL3)).GetComponent<UILabel>().text = "0:00";
		// One music source: the menu's and the run's music play on it, the music button mutes it and the pause stops it.
		om.SMSource = Get<camGlob>("camGlob").ASourceM = Root("ASourceM", typeof(AudioSource));
		Get<Org>("Org").AsourceMObj = Get<AudioSource>("ASourceM");
		Button<btnFacebook>(menu, "btnFacebook");
		Button<btnTwitter>(menu, "btnTwitter");
		Button<btnOtherGames>(menu, "BtnMoreGames");
		Button<btnRateApp>(menu, "BtnRate");
		Child(menu, "BtnStats");
		Button<btnLead>(menu, "btnLead");
		Button<btn_achiv>(menu, "btn_achiv");
		Button<btnKupRemovAd>(menu, "btnKupRemovAd").idZakupu = 4;
		Get<btnKupRemovAd>("btnKupRemovAd").AndrObj = Obj("AndrObsluga");
		Child(menu, "Reklama", typeof(Reklama));
		om.ReklamaDh2 = Child(menu, "ReklamaDh2", typeof(ReklamaDh2));
		Get<ReklamaDh2>("ReklamaDh2").Anim = Child(om.ReklamaDh2, "AnimDH2", typeof(Animator)).GetComponent<Animator>();

		// The exit dialog, opened by Escape on the home page.
		GameObject exit = Child(ui, "PanelExit", typeof(panExir));
		exit.SetActive(false);
		Get<panExir>("PanelExit").karta = Child(exit, "karta");
		Button<btn_exitTotal>(Obj("karta"), "btn_exitTotal").panExit = exit;
		Button<btn_yesExit>(Obj("karta"), "btn_yesExit");
		AndrObsluga andr = Get<AndrObsluga>("AndrObsluga");
		andr.PanelExit = exit;
		andr.PExitSk = Get<panExir>("PanelExit");
		andr.OrgSkr = Get<Org>("Org");
		andr.MenuSkr = om;
		andr.SklepSkrEven = Get<Prime31.GoogleIABEventListener>("GoogleIABEventListener");
		andr.AdMobList = Get<Prime31.AdMobAndroidEventListener>("AndrObsluga");
		andr.MyUnityAdsSkr = Get<myUnityAds>("AndrObsluga");
		andr.ReklamaCSkrr = Get<ReklamaC>("AndrObsluga");

		// The in-game bar: pause, resume, end of the run, and the end screen's restart.
		GameObject bar = Child(ui, "PasekSrodekGr");
		om.PasekSrodekGr = bar;
		btnpauza pause = Button<btnpauza>(bar, "btnPauza");
		btnPlayP play = Button<btnPlayP>(bar, "btnPlayP");
		btnKoniecG end = Button<btnKoniecG>(bar, "btnKoniecG");
		om.btnPauzGr = pause.gameObject; om.btnPlayGr = play.gameObject; om.btnKonWGr = end.gameObject;
		GameObject missions = Child(ui, "MisionObj");
		pause.KoniecBtn = end.gameObject; pause.Playbtn = play.gameObject; pause.MisionObj = missions;
		pause.PasekM1 = Obj("MisjePasek1"); pause.PasekM2 = Obj("MisjePasek2"); pause.PasekM3 = Obj("MisjePasek3");
		play.PauzaBtn = pause.gameObject; play.KoniecBtn = end.gameObject; play.MisionObj = missions;
		end.OrgObj = Obj("Org"); end.OrgS = Get<Org>("Org"); end.MisionObj = missions;
		play.gameObject.SetActive(false);
		end.gameObject.SetActive(false);
		// The run's restart (Org.Reset) and its check, which shows its spikes again at a reset.
		Button<btnReset>(bar, "btnReset");
		GameObject check = Child(bar, "resetCheck", typeof(resetCheck));
		check.GetComponent<resetCheck>().kolcki = new[] { Part(check, "kolcek0", false), Part(check, "kolcek1", false), Part(check, "kolcek2", false) };
		Button<btn5restart>(Obj("End"), "btn5restart");
		// The revive offer Org.Zabity shows when a rewarded ad is ready.
		Get<Org>("Org").BtnReviev = Button<btnReviewUnityAds>(ui, "btnReviewUnityAds").gameObject;
		Obj("btnReviewUnityAds").SetActive(false);
	}

	/// <summary>The language panel prefab that ObslMenu makes on the first launch: a button for each language and OK.</summary>
	static GameObject LanguagePanel()
	{
		GameObject panel = EngineLoop.NewPrefab("jezykPanel");
		LangSkr lang = panel.AddComponent<LangSkr>();
		lang.kolorZaz = Color.green;
		lang.kolorOdzn = Color.white;
		UISprite[] tla = new UISprite[5];
		for (int id = 0; id < 5; id++)
		{
			GameObject b = EngineLoop.NewPrefab("BtnLeng" + id);
			b.transform.parent = panel.transform;
			BtnLeng btn = b.AddComponent<BtnLeng>();
			btn.id = id;
			btn.SkrMatka = lang;
			tla[id] = b.AddComponent<UISprite>();
		}
		lang.BtnTlo1 = tla[0]; lang.BtnTlo2 = tla[1]; lang.BtnTlo3 = tla[2]; lang.BtnTlo4 = tla[3]; lang.BtnTlo5 = tla[4];
		GameObject ok = EngineLoop.NewPrefab("btnOkLeng");
		ok.transform.parent = panel.transform;
		ok.AddComponent<btnOkLeng>().SkrMatka = lang;
		return panel;
	}

	/// <summary>The store page: tabs, arrows, the item strip, info, buy and select, the bank and the free-coins buttons.</summary>
	static void StoreScreen()
	{
		GameObject page = Root("StorePage");
		Store store = Get<Store>("Store");
		store.OrgS = Get<Org>("Org");
		store.OpisObj = Child(page, "OpisObj");
		store.OpisObj.SetActive(false);
		for (int tab = 1; tab <= 4; tab++)
		{
			BtnStore b = Button<BtnStore>(page, "BtnStore" + tab);
			b.MyId = tab;
			b.StoreS = store;
			b.Tlo = b.gameObject.AddComponent<UISprite>();
		}
		store.Tlo1 = Get<UISprite>("BtnStore1"); store.Tlo2 = Get<UISprite>("BtnStore2");
		store.Tlo3 = Get<UISprite>("BtnStore3"); store.Tlo4 = Get<UISprite>("BtnStore4");
		store.btnLight = Button<BTNstLeft>(page, "BTNstLeft").gameObject;
		store.btnRight = Button<BTNstRight>(page, "BTNstRight").gameObject;
		store.infoBtn = Button<btnInfoStore>(page, "btnInfoStore").gameObject;
		Button<BtnZamykOpis>(store.OpisObj, "BtnZamykOpis").storeObj = Obj("Store");
		store.BtnKupObj = Button<btnKup>(page, "btnKup").gameObject;
		store.BtnSelectObj = Button<btnSelectStore>(page, "btnSelectStore").gameObject;
		Button<btnGetFree>(page, "btnGetFree");
		// The item strip in front of the UI camera, below the middle of the screen, where a drag turns the strip.
		GameObject swipe = Child(page, "touchSklep", typeof(touchSklep), typeof(BoxCollider));
		swipe.GetComponent<BoxCollider>().size = new Vector3(8, 2, 1);
		swipe.transform.position = new Vector3(0, -3, 5);
		store.BankAndroid = Child(page, "BankAndroid");
		for (int id = 1; id <= 3; id++)
		{
			btnZakupAndr1 b = Button<btnZakupAndr1>(store.BankAndroid, "btnZakupAndr" + id);
			b.idZakupu = id;
			b.AndrObj = Obj("AndrObsluga");
		}
		store.BankIos = Child(page, "BankIos");
		// The iOS bank's coin packs, which ObslugaStoreCS asks the iOS store for.
		Button<btnTest>(store.BankIos, "btnTest");
		Button<btn2test>(store.BankIos, "btn2test");
		GameObject free = Child(store.BankIos, "FreeCoins");
		Child(free, "FaceLikeKont", typeof(FaceLikeKont));
		Child(free, "TwiterKont", typeof(TwiterKont));
		Child(free, "youtubeKont", typeof(youtubeKont));
		Button<getFaceBookLike>(Obj("FaceLikeKont"), "getFaceBookLike").matka = Obj("FaceLikeKont");
		Button<GetTwiterLike>(Obj("TwiterKont"), "GetTwiterLike").matka = Obj("TwiterKont");
		Button<GetYoutubeLike>(Obj("youtubeKont"), "GetYoutubeLike").matka = Obj("youtubeKont");
		Get<AndrObsluga>("AndrObsluga").PanelZakuObj = Child(page, "PanelZakupow", typeof(PanelZakupow));
		Obj("PanelZakupow").SetActive(false);
		Child(page, "PlayerKont");
		store.PlayerKont = Obj("PlayerKont");
		Child(page, "lebExpLewel", typeof(lebExpLewel));

		// The scene's prices and locks: slots 1-10 heads, 11-19 single-use items, 21-27 upgrades (20 is unused).
		var price = new float[45]; var early = new float[45]; var level = new int[45]; var missionLevel = new int[45];
		float[] heads = { 0, 0, 1000, 1500, 2000, 2500, 3000, 4000, 5000, 6000, 8000 };
		float[] single = { 500, 1200, 2000, 1000, 1500, 800, 800, 1000, 1000 };
		float[] upgrades = { 5000, 7000, 12000, 9000, 15000, 20000, 25000 };
		for (int i = 1; i <= 10; i++) { price[i] = heads[i]; level[i] = i <= 2 ? 0 : i; }
		for (int i = 11; i <= 19; i++) price[i] = single[i - 11];
		for (int i = 21; i <= 27; i++) { price[i] = upgrades[i - 21]; level[i] = 3 + 2 * (i - 21); }
		for (int i = 0; i < 45; i++) early[i] = price[i] * 2;
		int[] mission = { 7, 1, 8, 2, 9, 3, 10, 4, 18, 1, 19, 2, 26, 3, 27, 4 };
		for (int i = 0; i < mission.Length; i += 2) missionLevel[mission[i]] = mission[i + 1];
		store.PlayerCenaObj = price;
		store.CenaUnlockLevelsTab = early;
		store.CenaAndroidUnlockLevelsTab = (float[])early.Clone();
		store.PlayerLevelObj = level;
		Get<Org>("Org").ObjExLvlMision = missionLevel;
		Get<Org>("Org").ObjOdbloNaStale = new[] { 21, 22, 23, 24, 25, 26, 27 };
	}

	/// <summary>The game side: the run's container, the intro with its clips, the camera holder and the player prefab.</summary>
	static void Game()
	{
		Org org = Get<Org>("Org");
		camGlob glob = Get<camGlob>("camGlob");
		GameObject gra = Obj("Gra");
		org.spawner = Child(gra, "spawnerStart").transform;
		org.spawner.position = new Vector3(0, 2, 0);
		org.DomPierwszy = Child(gra, "DomPierwszy");

		// The camera holder: SmoothFollow follows the player; its clip "cam1" reaches camH.Boom and Koniec.
		GameObject holder = Root("camHolder", typeof(SmoothFollow), typeof(Animation), typeof(camH));
		holder.GetComponent<camH>().CamHG = glob.gameObject;
		holder.GetComponent<Animation>().AddClip(Clip("cam1", 3f, "Boom", 1.5f, "Koniec", 3f), "cam1");
		org.KamSkr = holder.GetComponent<SmoothFollow>();
		org.KamGO = holder;
		glob.camHolder = org.KamSkr;
		glob.CamHolderGObj = holder;
		glob.CamHolderObj = holder.transform;
		glob.bombaGO = Root("bombBank", typeof(bombBank));
		glob.bomb = glob.bombaGO.GetComponent<bombBank>();
		glob.OrgS = org;
		glob.OblsMenuSkr = Get<ObslMenu>("ObslMenu");
		glob.graKont = gra.transform;
		glob.spawner = glob.Spawner = org.spawner;
		glob.kamH00 = Obj("kamHolder00").transform;
		glob.TouchNeww = Get<TouchNew>("TouchObj");
		glob.Touchh = Obj("TouchObj");

		// The intro figure: its clip "jaInt" reaches jaIntro.Spamuj, which puts the player in.
		GameObject ja = Child(gra, "intrPlayr", typeof(Animation), typeof(jaIntro));
		ja.GetComponent<Animation>().AddClip(Clip("jaInt", 1f, "Spamuj", 1f), "jaInt");
		glob.intrPlayr = glob.intrPlayerobj = ja;
		glob.intrPlayerAnim = ja.GetComponent<Animation>();
		jaIntro intro = ja.GetComponent<jaIntro>();
		intro.OrgS = org;
		intro.Spawner = org.spawner;
		intro.Touchh = Obj("TouchObj");
		intro.TouchNeww = Get<TouchNew>("TouchObj");
		intro.ja = ja;
		intro.kamH = org.KamSkr;
		org.Player = intro.Player = glob.Player = PlayerPrefab();

		TouchNew touch = Get<TouchNew>("TouchObj");
		touch.ObsM = Get<ObslMenu>("ObslMenu");
		touch.OrgSkr = org;
	}

	/// <summary>The player prefab: You on a falling body with its collider, sound and the parts its jobs use.</summary>
	public static GameObject PlayerPrefab()
	{
		GameObject p = EngineLoop.NewPrefab("Player");
		p.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		p.AddComponent<BoxCollider>().size = new Vector3(0.24f, 0.24f, 0.24f);
		p.AddComponent<AudioSource>();
		p.AddComponent<tk2dSprite>();
		You you = p.AddComponent<You>();
		you.sprite = p.GetComponent<tk2dSprite>();
		PlayerParts(p, you);
		PlayerDiverAndBall(p, you);
		p.layer = LayerPlayer;
		p.tag = "Player";
		return Fill(p);
	}

	/// <summary>A clip of the given length with its animation events, given as name, time pairs.</summary>
	public static AnimationClip Clip(string name, float length, params object[] events)
	{
		var clip = new AnimationClip { name = name, length = length };
		for (int i = 0; i < events.Length; i += 2)
			clip.AddEvent(new AnimationEvent { functionName = (string)events[i], time = (float)events[i + 1] });
		return clip;
	}

	/// <summary>The game camera and the UI camera, which starts as the main one; camera references go to them by their names.</summary>
	static void Cameras()
	{
		GameObject cam = Root("Cam", typeof(Camera));
		cam.transform.position = new Vector3(0, 0, -10);
		GameObject ui = Root("CamNGUI", typeof(Camera), typeof(UICamera));
		ui.tag = "MainCamera";
		ObslMenu om = Get<ObslMenu>("ObslMenu");
		om.Cam = cam.GetComponent<Camera>();
		om.CamNGUI = ui.GetComponent<Camera>();
		Get<Org>("Org").mojKamera = om.Cam;
		foreach (GameObject r in roots)
			foreach (Component c in r.GetComponentsInChildren<Component>(true))
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
					if (f.FieldType == typeof(Camera) && f.GetValue(c) == null)
						f.SetValue(c, f.Name.StartsWith("gui") ? om.CamNGUI : om.Cam);
	}

	static bool Leave(FieldInfo f) { return runtime.Contains(f.DeclaringType.Name + "." + f.Name); }

	static int Size(FieldInfo f)
	{
		int n;
		return sizes.TryGetValue(f.DeclaringType.Name + "." + f.Name, out n) ? n : 1;
	}

	static Type[] Parts(FieldInfo f)
	{
		Type[] t;
		return parts.TryGetValue(f.DeclaringType.Name + "." + f.Name, out t) ? t : Type.EmptyTypes;
	}

	// ---- A run: the player's parts, the endless houses, the blast, the coins, the popups, the helicopter and the bank ----

	/// <summary>
	/// The layers the run's scripts check: floor tiles, walls, blasts and the pound, the player, coins, debris, no rays, and the
	/// vehicles that carry the hidden player (the UFO, the boat), which count the floors and break what they touch as he would.
	/// </summary>
	public const int LayerTiles = 8, LayerWalls = 9, LayerBlast = 10, LayerPlayer = 13, LayerCoins = 14, LayerDebris = 19, LayerNoRays = 2,
		LayerVehicles = 20;
	/// <summary>The height of a house of the endless stack (dom.dlugosc); its floor of tiles lies at its bottom.</summary>
	public const float HouseLength = 1.6f;
	/// <summary>The houses Org.SpamowanieDomu picks from: 0-7 ordinary, 8-14 the money set, 15 after it, 16 the casino, 17-18 metal.</summary>
	public const int HouseCount = 19;

	/// <summary>The run's objects: the popups, the houses under Gra, the blast and debris, the heart, the helicopter and the bank.</summary>
	static void Run()
	{
		foreach (string n in new[] { "Org.Dom_Old1", "Org.Dom_Old2", "Org.Dom_Old3", "Org.Dom_Old4", "Org.Dom_Old5", "Org.Dom_Old6",
			"bombBank.objPart" })
			sizes[n] = 2;
		sizes["HitCombo.CzapPolic"] = 3; sizes["PodlogaCzek.AObj1"] = 3; sizes["PodlogaCzek.ASpadaRozjeb1"] = 3; sizes["rybka.sprity"] = 3;
		parts["Org.kosci"] = parts["HitCombo.CzapPolic"] = new[] { typeof(Rigidbody) };
		parts["PodlogaCzek.AObj1"] = parts["helikopter.Source3"] = parts["helikopter.Source4"] = new[] { typeof(AudioSource) };

		Org org = Get<Org>("Org");
		GameObject gra = Obj("Gra"), ui = Obj("UI");
		org.MegaBouns = Popup<MegaDestr>(ui, "MegaBouns");
		org.NiceBouns = Popup<MegaDestr>(ui, "NiceBouns");
		GameObject[] bonus = { Popup<bonusP>(ui, "bonusP0"), Popup<bonusP>(ui, "bonusP1") };
		for (int i = 0; i < 3; i++) Popup<HitCombo>(ui, "HitCombo" + i).GetComponent<HitCombo>().OrgS = org;
		// The first run's tutorials, which stop the time until tapped (tap tut1, then tut2).
		Type[] tutorials = { typeof(tutorial1), typeof(tutorial2), typeof(tutorial3), typeof(tutorial4) };
		GameObject[] tut = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			tut[i] = Child(ui, "tut" + (i + 1), tutorials[i]);
			tut[i].SetActive(false);
			tutorials[i].GetField("OrgObj").SetValue(tut[i].GetComponent(tutorials[i]), org.gameObject);
		}
		org.tut1 = tut[0]; org.tut2 = tut[1]; org.tut3 = tut[2]; org.tut4 = tut[3];
		// Touches pick (and drag) objects of the interface's layer only: one on the game's objects swipes.
		Get<EasyTouch>("EasyTouch").pickableLayers = 1 << 0;

		GameObject domy = Child(gra, "Domy");
		org.DomyZestaw1 = new GameObject[HouseCount];
		for (int i = 0; i < HouseCount; i++) org.DomyZestaw1[i] = House(domy, i, org, bonus).gameObject;
		Get<ObslMenu>("ObslMenu").KasDom = org.DomyZestaw1[16].GetComponent<dom>();
		org.MonetyLista = new SphereCollider[200];
		org.BombAObj = Blast();
		org.skrawki = new GameObject[4];
		for (int i = 0; i < org.skrawki.Length; i++)
		{
			org.skrawki[i] = Box(gra, "skrawek" + i, Vector3.zero, Vector3.one * 0.1f, LayerDebris, true);
			org.skrawki[i].AddComponent<Rigidbody>();
		}
		org.Serce = Fill(Prefab("Serce", typeof(SerceAnim), typeof(AudioSource)));

		// The helicopter above the roof, with its barrels and the warnings before a shot.
		GameObject heli = Child(gra, "helikopter", typeof(helikopter), typeof(AudioSource));
		heli.transform.position = new Vector3(0, 6, 0);
		helikopter h = heli.GetComponent<helikopter>();
		h.OrgS = org;
		h.LufaL = Child(heli, "LufaL").transform; h.LufaR = Child(heli, "LufaR").transform;
		h.ostrzegL = Part(heli, "ostrzegL", false); h.ostrzegR = Part(heli, "ostrzegR", false);
		org.heliS = heli;
		org.HelikopSkr = h;

		// The bank the intro blows up: its pieces on still bodies, the two blast effects, the aim point and the debris.
		camGlob glob = Get<camGlob>("camGlob");
		bombBank bank = glob.bomb;
		bank.Obj = new GameObject[4];
		for (int i = 0; i < bank.Obj.Length; i++)
		{
			bank.Obj[i] = Child(glob.bombaGO, "KawalekBanku" + i, typeof(Rigidbody));
			bank.Obj[i].GetComponent<Rigidbody>().isKinematic = true;
			bank.Obj[i].transform.localPosition = new Vector3(i - 1.5f, 1, 0);
		}
		bank.objPart = new[] { Part(glob.bombaGO, "bankWybuch0", false), Part(glob.bombaGO, "bankWybuch1", false) };
		bank.cel = Child(glob.bombaGO, "bankCel").transform;
		skr debris = Root("skrBank", typeof(skr)).GetComponent<skr>();
		debris.aoa = debris.dym = new GameObject[0];
		bank.skr = debris.gameObject;
	}

	/// <summary>
	/// The game camera rides on the camera holder (SmoothFollow) through kKmm (its shakes) and kamHolder00 (its height); the interface
	/// with its camera lies apart from the game world, so that the player does not run into buttons nor a swipe start on one.
	/// </summary>
	static void FollowCamera()
	{
		foreach (string n in new[] { "MainMenu", "UI", "StorePage", "End", "CamNGUI" }) Obj(n).transform.position += new Vector3(1000, 0, 0);
		GameObject shake = Obj("kKmm"), height = Obj("kamHolder00"), cam = Obj("Cam");
		shake.transform.parent = Obj("camHolder").transform;
		height.transform.parent = shake.transform;
		cam.transform.parent = height.transform;
		roots.Remove(shake); roots.Remove(height); roots.Remove(cam);
		shake.AddComponent<kontenerKam>();
	}

	/// <summary>
	/// The player's parts as its prefab holds them: the figure with its big form shown and the small and giant forms hidden, the
	/// pound trigger under the feet (off until a pound), the other hidden parts (the rocket in its holder), and its values: it walks
	/// right from the start, stands on tiles and metal, and a jump lifts it at 4 units a second. Its look (AnimSkrypt on the figure)
	/// plays the walk, jump, ice and revive clips of each form.
	/// </summary>
	static void PlayerParts(GameObject p, You you)
	{
		p.GetComponent<Rigidbody>().useGravity = false;
		you.lewo = true;
		you.jumpVelocity = 4;
		you.maska = (1 << LayerTiles) | (1 << 17);
		you.KontLudekObg = Part(p, "KontLudekObg", true);
		you.duzyJa = Part(you.KontLudekObg, "duzyJa", true);
		foreach (string n in new[] { "malyJa", "HalkJa", "sh2", "bombShild", "magnezoSpr", "tecza", "paczki", "KulkaObj", "Nurek",
			"RakHolderObj", "RakietaObj", "RakCzopObj", "kostkaLSpr1", "kostkaLSpr2", "ColdParticle", "GrubSprite", "por1", "por2", "zgniatacz2" })
			typeof(You).GetField(n).SetValue(you, Part(p, n, false));
		you.RakHolderObjTrans = you.RakHolderObj.transform;
		you.RakietaObjTrans = you.RakietaObj.transform;
		you.RakietaObjTrans.parent = you.RakHolderObjTrans;
		you.RakietaObj.AddComponent<Animation>();
		you.RakCzopObj.AddComponent<Animation>();
		PowerUpParts(p, you);
		GameObject pound = Box(p, "zgniatacz", new Vector3(0, -0.7198994f, 0), new Vector3(0.2f, 1.2f, 0.24f), LayerBlast, true);
		pound.AddComponent<Zgniat>().SYou = you;
		pound.SetActive(false);
		you.zgniatacz = pound;
		HitParts(p, you);
		PlayerBlasts(you);
		AnimSkrypt look = you.KontLudekObg.AddComponent<AnimSkrypt>();
		look.yosS = you;
		look.Anim = Clips(you.duzyJa, "ZIde1", "ZJumpStart", "ZJumpStart2", "ZIceee", "ZIceee2", "Odradzanie");
		look.AnimMaly = Clips(you.malyJa, "MalyIde", "MalyJumpStart", "MalyJumpStart 2", "ZIceeM");
		look.AnimHalk = Clips(you.HalkJa, "HIdzie", "HSkacze", "HSkacze2");
	}

	/// <summary>An animation on a part with the named clips, half a second each.</summary>
	static Animation Clips(GameObject part, params string[] names)
	{
		Animation a = part.AddComponent<Animation>();
		foreach (string n in names) a.AddClip(Clip(n, 0.5f), n);
		return a;
	}

	/// <summary>
	/// House id of the endless stack as the scene holds it (its top at its position): a dom with a floor of ten breakable tiles at
	/// its bottom, walls at the sides, the floor counter (liczydlo) at its top and the landing sensor (PodlogaCzek) on the floor. Beside
	/// it lies its contents' container (objElem), which dom.Reset moves to it, holding the interiors' objects, hidden; the money
	/// interior (KasaObj) holds the coin pack, three coins one above another. House 16 is the casino.
	/// </summary>
	public static dom House(GameObject parent, int id, Org org, GameObject[] bonus)
	{
		GameObject h = Child(parent, "Dom" + id, typeof(dom));
		dom d = h.GetComponent<dom>();
		d.dlugosc = HouseLength;
		d.OrgSkr = org;
		d.bonusEx = bonus;
		for (int k = 0; k < 10; k++)
			Box(h, "Kafel" + id + "_" + k, new Vector3(-1.71f + 0.38f * k, 0.1f - HouseLength, 0), new Vector3(0.38f, 0.2f, 0.4f), LayerTiles, false);
		Box(h, "ScianaL" + id, new Vector3(-2, -HouseLength / 2, 0), new Vector3(0.2f, HouseLength, 0.4f), LayerWalls, false);
		Box(h, "ScianaR" + id, new Vector3(2, -HouseLength / 2, 0), new Vector3(0.2f, HouseLength, 0.4f), LayerWalls, false);
		Box(h, "liczydlo" + id, new Vector3(0, -0.1f, 0), new Vector3(3.8f, 0.1f, 0.4f), LayerNoRays, true).AddComponent<liczydlo>().orgS = org;
		Box(h, "Podloga" + id, new Vector3(0, 0.25f - HouseLength, 0), new Vector3(3.8f, 0.1f, 0.4f), LayerNoRays, true)
			.AddComponent<PodlogaCzek>().domS = d;
		d.NumrText = Child(h, "Numer" + id, typeof(tk2dTextMesh)).GetComponent<tk2dTextMesh>();

		GameObject elem = Child(parent, "Elem" + id);
		d.objElem = elem.transform;
		foreach (string n in new[] { "TlaObj", "RekordObj", "PrzedKasynoObj", "RakietaZObj", "RakietaFObj", "PolStrzObj", "MagnezObj", "HalkObj",
			"KasaObj", "LodowkaObj", "LaserObj", "WannaObj", "PolicjaObj", "BBabciaObj", "MebleObj" })
			typeof(dom).GetField(n).SetValue(d, Part(elem, n, false));
		d.rekordText = d.RekordObj.AddComponent<tk2dTextMesh>();
		d.HalkObj.AddComponent<tk2dSprite>();
		GameObject mon = Part(d.KasaObj, "MonKont", true);
		d.MonKont = mon.transform;
		moneyPack pack = Part(mon, "MonPack", true).AddComponent<moneyPack>();
		pack.Obiekty = new GameObject[3];
		for (int j = 0; j < pack.Obiekty.Length; j++)
		{
			GameObject c = Coin<moneta>("Moneta" + id + "_" + j);
			c.transform.parent = pack.transform;
			c.transform.localPosition = new Vector3(0, -0.4f - 0.3f * j, 0);
			c.GetComponent<moneta>().MojDom = d;
			pack.Obiekty[j] = c;
		}
		d.MonPack = new[] { pack.gameObject };
		d.HomerObj = d.Obiekt = new GameObject[0];
		d.KasynoSkr = id == 16;
		PowerUpRooms(d, id);
		d.KasynoObj = new GameObject[d.KasynoSkr ? 15 : 0];
		return d;
	}

	/// <summary>The ground blast Org.BomZiem puts where the player pounds (BombaA): a trigger box on a still body that grows to 1.</summary>
	public static GameObject Blast()
	{
		GameObject b = Prefab("BombaA", typeof(BombaA), typeof(Rigidbody), typeof(BoxCollider));
		b.GetComponent<Rigidbody>().isKinematic = true;
		b.GetComponent<BoxCollider>().isTrigger = true;
		b.layer = LayerBlast;
		return Fill(b);
	}

	/// <summary>
	/// A coin of the given kind as its prefab is: the script and its sprite on the coin layer; the ones the player touches (moneta,
	/// MonetaR) have a trigger sphere on a still body, the others (moneta2-4) are flown to the player by their safe or bulb.
	/// </summary>
	public static GameObject Coin<T>(string name) where T : MonoBehaviour
	{
		GameObject c = Prefab(name, typeof(T), typeof(tk2dSprite));
		if (typeof(T) == typeof(moneta) || typeof(T) == typeof(MonetaR))
		{
			c.AddComponent<SphereCollider>().isTrigger = true;
			Rigidbody body = c.AddComponent<Rigidbody>();
			body.isKinematic = true;
			body.useGravity = false;
		}
		c.layer = LayerCoins;
		return Fill(c);
	}

	/// <summary>A fish of the pool (rybka) as its prefab is: three looks, one shown at random, and the pool's trainer given.</summary>
	public static GameObject Fish(TresRybek treser)
	{
		GameObject f = Prefab("rybka", typeof(rybka));
		f.layer = LayerCoins;
		rybka r = f.GetComponent<rybka>();
		r.Treser = treser;
		r.sprity = new[] { Part(f, "rybka0", false), Part(f, "rybka1", false), Part(f, "rybka2", false) };
		return Fill(f);
	}

	/// <summary>A popup of the game's interface (bonusP, MegaDestr, HitCombo), hidden until shown, with its animation.</summary>
	static GameObject Popup<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = Child(parent, name, typeof(T), typeof(Animation));
		go.SetActive(false);
		return go;
	}

	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = EngineLoop.NewPrefab(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>A part of an object, not looked up by name, shown or hidden.</summary>
	static GameObject Part(GameObject parent, string name, bool active)
	{
		GameObject go = EngineLoop.NewPrefab(name);
		go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>A part with a box collider of the given size at a local position, on a layer.</summary>
	static GameObject Box(GameObject parent, string name, Vector3 at, Vector3 size, int layer, bool trigger)
	{
		GameObject go = Part(parent, name, true);
		go.transform.localPosition = at;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		go.layer = layer;
		return go;
	}

	// ---- Water: the pools of the casino floors, the player's diver and ball ----

	/// <summary>The layer of a pool's water and its triggers (Unity's Water layer), which rays, touches and the run's scripts leave alone.</summary>
	public const int LayerWater = 4;

	/// <summary>The pools dom.Reset puts on the casino floors in turn with the casinos (Org.BasenObj, picked by BasId 0-8).</summary>
	static void Water()
	{
		// The swimmer is taken from the body that enters; the shark sets itself.
		foreach (string n in new[] { "BasenWoda.Player", "BasenWoda.PlayerTrans", "nadBas.Player", "nadBas.rig", "TresRybek.ZlaRybka" })
			runtime.Add(n);
		Org org = Get<Org>("Org");
		org.BasenObj = new GameObject[9];
		for (int i = 0; i < org.BasenObj.Length; i++) org.BasenObj[i] = Pool("Basen" + i);
	}

	/// <summary>
	/// A pool prefab filling a house from its top (its position): Basen_obj with the fish trainer (TresRybek) and its marks, the water
	/// (BasenWoda, from just under the floor above down to its own floor), the splash surface (WodaPow), the surface that gives
	/// debris its weight back (basWidaGor), the air above (nadBas), and the drain on the floor (Kasownik), where the swim ends; the
	/// boat afloat on the left, which a player falling from the floor above boards before the water, and the seaweed on the right.
	/// </summary>
	public static GameObject Pool(string name)
	{
		GameObject pool = Prefab(name, typeof(Basen_obj), typeof(TresRybek));
		TresRybek treser = pool.GetComponent<TresRybek>();
		pool.GetComponent<Basen_obj>().Treser = treser;
		treser.Basen = pool.transform;
		const float surface = -0.1f;
		Vector3 wide = new Vector3(3.8f, 0.05f, 0.4f);
		// The water ends on the top of the house's floor (0.2 - HouseLength), so that the player under the floor stays out of it.
		const float depth = HouseLength - 0.2f + surface;
		GameObject water = Box(pool, "BasenWoda", new Vector3(0, surface, 0), new Vector3(3.8f, depth, 0.4f), LayerWater, true);
		water.GetComponent<BoxCollider>().center = new Vector3(0, -depth / 2, 0);
		water.AddComponent<AudioSource>();
		BasenWoda basen = water.AddComponent<BasenWoda>();
		basen.Treser = treser;
		Box(pool, "WodaPow", new Vector3(0, surface, 0), wide, LayerWater, true).AddComponent<WodaPow>();
		Box(pool, "basWidaGor", new Vector3(0, surface + 0.05f, 0), wide, LayerWater, true).AddComponent<basWidaGor>();
		Box(pool, "nadBas", new Vector3(0, surface + 0.2f, 0), wide, LayerWater, true).AddComponent<nadBas>();
		Box(pool, "Kasownik", new Vector3(0, -1.33f, 0), wide, LayerWater, true).AddComponent<Kasownik>().basenSkr = basen;
		// The fishes' bounds, spawn points and the targets they swim to in turn.
		treser.gora = Mark(pool, "gora", 0, -0.55f); treser.dol = Mark(pool, "dol", 0, -1.35f);
		treser.lewo = Mark(pool, "lewo", -1.8f, -1); treser.prawo = Mark(pool, "prawo", 1.8f, -1);
		treser.spamer = new[] { Mark(pool, "spamer0", -1.5f, -1.2f), Mark(pool, "spamer1", 0, -1.25f), Mark(pool, "spamer2", 1.5f, -1.2f) };
		treser.Target1 = Mark(pool, "Target1", -1, -1); treser.Target2 = Mark(pool, "Target2", 1, -0.8f);
		treser.Target3 = Mark(pool, "Target3", 0, -1.1f); treser.Target4 = Mark(pool, "Target4", 0, -0.9f);
		treser.RybkaObj = Fish(null);
		treser.RybkaObj.GetComponent<rybka>().maska = 1 << LayerWalls;
		GameObject shark = Prefab("rybkaSz", typeof(rybkaSz));
		shark.layer = LayerCoins;
		shark.GetComponent<rybkaSz>().maska = 1 << LayerWalls;
		treser.RublsaSZ = Fill(shark);
		treser.KrewObj = Fill(Prefab("Krew", typeof(tk2dSpriteAnimator)));
		Stand(pool, Boat(), -1.4f, surface + 0.1f);
		Stand(pool, Seaweed(), 1.4f, 0.45f - HouseLength);
		return Fill(pool);
	}

	static Transform Mark(GameObject parent, string name, float x, float y)
	{
		GameObject go = Part(parent, name, true);
		go.transform.localPosition = new Vector3(x, y, 0);
		return go.transform;
	}

	/// <summary>
	/// The player's diver and ball: the diver (Nurek) turns its container (NurekKont) to a swipe and swims towards the mark below it
	/// (CelNur); the ball (KulkaObj) that the casino makes of the player rolls on its own collider with the rolling script (kulka,
	/// off until then) and tells the player's place (linkDoPlay).
	/// </summary>
	static void PlayerDiverAndBall(GameObject p, You you)
	{
		you.NurekKont = Part(you.Nurek, "NurekKont", true).transform;
		you.CelNur = Part(you.NurekKont.gameObject, "CelNur", true).transform;
		you.CelNur.localPosition = new Vector3(0, -1, 0);
		you.NurekAnim = you.Nurek.AddComponent<Animation>();
		GameObject ball = you.KulkaObj;
		ball.AddComponent<SphereCollider>().radius = 0.12f;
		ball.AddComponent<Animation>();
		ball.layer = LayerPlayer;
		linkDoPlay link = ball.AddComponent<linkDoPlay>();
		link.PlayerObj = p;
		link.PlayerSkr = you;
		you.KulkaSkr = p.AddComponent<kulka>();
		you.KulkaSkr.KulkaObj = ball;
		you.KulkaSkr.enabled = false;
	}

	// ---- The power-ups: the player's parts they use and the houses' rooms that hold them ----

	/// <summary>
	/// The player's parts the power-ups use: the rocket's colour switch (MyRakiet), the flash of the shrink ray (por1, which stuns
	/// the player a moment) and the piece of the fat suit that falls off at a hit.
	/// </summary>
	static void PowerUpParts(GameObject p, You you)
	{
		you.rakietaS = you.RakietaObj.AddComponent<MyRakiet>();
		por1 flash = you.por1.AddComponent<por1>();
		flash.skrYou = you;
		flash.You = p.GetComponent<Rigidbody>();
		you.GrubDed = Prefab("GrubDed", typeof(Rigidbody));
	}

	/// <summary>
	/// A house's power-up rooms: the green and the purple rocket and the magnet, each a trigger box on the floor that hides itself
	/// when taken; the bath room's spawner of the tub (dom.Obiekt). Houses 0-7 are ordinary rooms (NormPokoj), where the JetPuck
	/// room may come.
	/// </summary>
	static void PowerUpRooms(dom d, int id)
	{
		d.NormPokoj = id < 8;
		runtime.Add("wannaSpawn.obiket");
		Pickup(d.RakietaZObj, typeof(rakietaZ));
		Pickup(d.RakietaFObj, typeof(rakietaF));
		Pickup(d.MagnezObj, typeof(MagnezZ));
		GameObject spawner = Part(d.WannaObj, "wannaSpawn" + id, true);
		spawner.transform.localPosition = new Vector3(0.5f, 0.45f - HouseLength, 0);
		spawner.AddComponent<wannaSpawn>().obiektSpam = Tub();
		d.Obiekt = new[] { spawner };
	}

	static void Pickup(GameObject room, Type script)
	{
		room.AddComponent(script);
		BoxCollider box = room.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(0.3f, 0.3f, 0.4f);
		room.transform.localPosition = new Vector3(0, 0.35f - HouseLength, 0);
	}

	/// <summary>
	/// The bath tub (wanna) as its prefab is: a body standing on its bottom and low sides (kolidery, layer 11, which the player's side
	/// rays ignore), the water sprite that stretches as it rides (luna), and the sensor in it (przkeaznik, layer 11) that hands the
	/// player to it.
	/// </summary>
	static GameObject Tub()
	{
		GameObject tub = Prefab("wanna", typeof(Rigidbody), typeof(wanna));
		tub.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		wanna w = tub.GetComponent<wanna>();
		w.kolidery1 = Box(tub, "kolidery1", new Vector3(-0.3f, -0.1f, 0), new Vector3(0.05f, 0.1f, 0.3f), 11, false);
		w.kolidery2 = Box(tub, "kolidery2", new Vector3(0.3f, -0.1f, 0), new Vector3(0.05f, 0.1f, 0.3f), 11, false);
		w.kolidery3 = Box(tub, "kolidery3", new Vector3(0, -0.125f, 0), new Vector3(0.65f, 0.05f, 0.3f), 11, false);
		GameObject luna = Part(tub, "luna", true);
		w.luna = luna.transform;
		w.lunaSprite = luna.AddComponent<tk2dSprite>();
		Box(tub, "przkeaznik", new Vector3(0, 0.05f, 0), new Vector3(0.5f, 0.25f, 0.3f), 11, true).AddComponent<przkeaznik>().wannaS = w;
		return Fill(tub);
	}

	// ---- Furniture and blasts: Org's pools of debris, coin bursts and shock waves, and the blast hitbox ----

	/// <summary>
	/// Org's scene pools as the scene holds them: each skrCos debris set with two flying pieces and a smoke puff; the coin bursts
	/// (MonKont1 one coin each, MonKont3 three, the safe's monKont six flown coins), hidden until a burst; the four Boom3 shock
	/// waves (bomba3 with its two sprites and its growing trigger, koliderBomb3, on a still body off the rays); the BombCos
	/// hitbox with its trigger sphere; and the player prefab's shield (bombShild).
	/// </summary>
	static void FurniturePools()
	{
		Org org = Get<Org>("Org");
		foreach (string n in new[] { "skrCos_DSzka", "skrCos_Fotel", "skrCos_Gaz", "skrCos_Kosz", "skrCos_mszfka", "skrCos_Pralka",
			"skrCos_Stolek", "skrCos_Sejf", "skrCos_W", "skrCos_Lod" })
		{
			skr s = Get<skr>(n);
			s.aoa = new[] { PoolSprite(s.gameObject, "kawalek0", typeof(skrSkrypt)),
				PoolSprite(s.gameObject, "kawalek1", typeof(skrSkrypt)) };
			s.dym = new[] { PoolSprite(s.gameObject, "dym", typeof(dymSkr)) };
		}
		org.MonKont1 = new GameObject[5];
		org.MonKont3 = new GameObject[3];
		org.monKont = new GameObject[3];
		for (int i = 0; i < 5; i++) org.MonKont1[i] = CoinBurst<MMonKont1, moneta3>("MonKont1_" + i, 1);
		for (int i = 0; i < 3; i++) org.MonKont3[i] = CoinBurst<MMonKont1, moneta3>("MonKont3_" + i, 3);
		for (int i = 0; i < 3; i++) org.monKont[i] = CoinBurst<sejfKont, moneta2>("monKont" + i, 6);
		org.Boom3Obj = new GameObject[4];
		org.Boom3Skr = new bomba3[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject w = Root("Boom3_" + i, typeof(bomba3));
			bomba3 b = org.Boom3Skr[i] = w.GetComponent<bomba3>();
			b.sprte1 = PoolSprite(w, "fala1").GetComponent<tk2dSprite>();
			b.sprte2 = PoolSprite(w, "fala2").GetComponent<tk2dSprite>();
			GameObject k = Part(w, "kolider", true);
			k.AddComponent<koliderBomb3>();
			k.AddComponent<SphereCollider>().isTrigger = true;
			k.AddComponent<Rigidbody>().isKinematic = true;
			k.layer = LayerNoRays;
			b.kolider = k.transform;
			w.SetActive(false);
			org.Boom3Obj[i] = w;
		}
		GameObject hit = Obj("BombCos");
		hit.AddComponent<SphereCollider>().isTrigger = true;
		hit.GetComponent<SphereCollider>().radius = 1.5f;
		hit.layer = LayerNoRays;
		// The player's shield (rocket boost, grandma's hit): a trigger sphere around the player that breaks what it touches.
		GameObject shield = org.Player.transform.Find("bombShild").gameObject;
		shield.AddComponent<bombShild>();
		shield.AddComponent<SphereCollider>().isTrigger = true;
		shield.GetComponent<SphereCollider>().radius = 0.4f;
		shield.layer = LayerNoRays;
	}

	/// <summary>A sprite part (tk2dSprite) of an object, with the given scripts, shown.</summary>
	static GameObject PoolSprite(GameObject parent, string name, params Type[] scripts)
	{
		GameObject go = Part(parent, name, true);
		go.AddComponent<tk2dSprite>();
		foreach (Type t in scripts) go.AddComponent(t);
		return go;
	}

	/// <summary>A coin burst: the container (MMonKont1 or sejfKont) with its coins, hidden until it is sent Rozbij.</summary>
	static GameObject CoinBurst<K, C>(string name, int coins) where K : Component where C : Component
	{
		GameObject kont = Root(name, typeof(K));
		var monetki = new GameObject[coins];
		var skrypty = new C[coins];
		for (int i = 0; i < coins; i++)
		{
			monetki[i] = Part(kont, name + "_moneta" + i, false);
			monetki[i].AddComponent<tk2dSprite>();
			skrypty[i] = monetki[i].AddComponent<C>();
			monetki[i].layer = LayerCoins;
		}
		typeof(K).GetField("monetki").SetValue(kont.GetComponent<K>(), monetki);
		typeof(K).GetField("moneta2S").SetValue(kont.GetComponent<K>(), skrypty);
		return kont;
	}

	// ---- Hazards and enemies: the parts that hits on the player use ----

	/// <summary>The death shock's flash (por1 on the player's por2, the long one), which holds the player still while it plays.</summary>
	static void HitParts(GameObject p, You you)
	{
		por1 flash = you.por2.AddComponent<por1>();
		flash.id = 1;
		flash.skrYou = you;
		flash.You = p.GetComponent<Rigidbody>();
	}

	/// <summary>The helicopter's last missile (pocisk) is the game's own.</summary>
	static void Hazards()
	{
		runtime.Add("helikopter.pocisk");
	}
}
