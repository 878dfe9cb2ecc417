/*
 * Runs one endless game in which building floors are stacked downward under the player, and keeps
 * the global game state that other scripts read through static fields. Awake restores saved coins,
 * settings, tutorial flags and store arrays and caches scene objects and audio sources into
 * statics. Start starts two coroutines that restart themselves: one adds play time every second
 * and one checks destruction and achievements every 0.3 s. Update handles purchased coins,
 * pausing, page changes, spawning new floors (Endless → SpamowanieDomu → SpamDomZestaw1), resets
 * (Restow), death (Zabity), slow-motion requests and the coin magnet. The static wrappers such as
 * Boom3, AddKase, BomZiem and SoundPokol call through `instance`, which Awake sets, so they work
 * only after Awake has run.
 */
using UnityEngine;
using System.Collections;
 

[System.Serializable]
public class Org  : MonoBehaviour {
	
	

	/// <summary>
	/// When true, Awake also loads TotalAndroidCoins from save.
	/// </summary>
	public bool AndroidWer = false;
	public bool LiteWer = false;

	public int YourLevel = 0;

	/// <summary>
	/// The 2000 default is replaced in Awake by the saved value. DdawanieKupionejKasy adds
	/// purchased amounts to it and saves it again.
	/// </summary>
	public float TotalCoins = 2000;
	public float TotalAndroidCoins = 0;
	
	/// <summary>
	/// Set from pietro in KWyjscie when a run ends.
	/// </summary>
	public float FloorAchivd;
	public float BestScore;
	
	 
	public ObslugaStoreCS StoreAppSkryp;
	 
	 
	public End EndS;
	public GameObject EndObj;
	
	public float podlogaY = 0.2f;
	

	/// <summary>
	/// When true, AddKase counts each coin pickup as 2 instead of 1. It is switched on by the
	/// consumed store item 15 in ObsKupionychRzeczy.
	/// </summary>
	[System.NonSerialized]
	public static bool PodwajaczKasy;

	
	//TUUUUUUUUUUUT
	
	public GameObject tut1;
	public GameObject tut2;
	public GameObject tut3;
	public GameObject tut4;
	
	/// <summary>
	/// These are loaded from save in Awake. The OdpTut methods below do not check them.
	/// </summary>
	public int tut1Byl;
	public int tut3Byl;
	public int tut4Byl;
	



	/// <summary>
	/// Set true when a slow-motion or pause starts and false when it ends. The slow-motion exit
	/// methods clear it as the ramp-up begins, not when it finishes.
	/// </summary>
	public bool WSlowMo;
	 
	/// <summary>
	/// Obsuga_Achiv reads and writes AchivSkryp.AchivMent at indices 0 to 13, so that array needs
	/// at least 14 slots.
	/// </summary>
	public Achiv AchivSkryp;
	public GameObject AchivObj;

	/// <summary>
	/// Condition for achievement 0. PolicPiec is the condition for achievement 1. Restow clears
	/// both at the start of each run.
	/// </summary>
	public bool PolicTrzy = false;

	public bool PolicPiec = false;
	
	public int ilosExcJump =0; 
	
	
	/// <summary>
	/// Conditions for achievements 3, 4 and 5. Restow clears all three.
	/// </summary>
	public bool CasClear;
	public bool CasinoFast;
	public bool CasinoLong;
	
	/// <summary>
	/// Seconds of play, counted by NaliCzas only while Podstrona is 4. Achievement 6 needs it to be
	/// 60 or less when floor 50 is reached.
	/// </summary>
	public int TimeS;
	/// <summary>
	/// Achievements 8, 9 and 10 fire when this equals exactly 5, 10 or 15 at the moment of a check.
	/// </summary>
	public int ZdobKasyno;
	
	public bool HalkSzal;
	/// <summary>
	/// Achievement 12 fires once this reaches 10. Restow sets it back to 0.
	/// </summary>
	[System.NonSerialized]
	public static int TvKount = 0;
	public bool WKostceWann;


	public You YouSkr;


	/// <summary>
	/// Static total that grows by 0.25 on each SpamujSkraw call. destrScoreOld holds the value seen
	/// at the previous SprawdzajDestrukcje tick, and destructBonus sums the growth over one
	/// unbroken burst of destruction.
	/// </summary>
	[System.NonSerialized]
	public static float destrScore;
	public float destrScoreOld;
	public bool destNaliczaj;
	public bool destSprawdzaj;
	public int destructBonus = 0;

	/// <summary>
	/// Bonus popups that SprawdzajDestrukcje activates and sends "D" with Boom3Poz. They are not
	/// activated again while still active.
	/// </summary>
	public GameObject MegaBouns;
	public GameObject NiceBouns;
 
 
	[System.NonSerialized]
	public static  int hitBonusId;

	/// <summary>
	/// Hit counter. SprawdzajDestrukcje sets it back to 0 when it did not change across a 0.3 s
	/// tick. hiyPolicOld holds the previous tick's value.
	/// </summary>
	[System.NonSerialized]
	public static int hiyPolic = 0;
	public int hiyPolicOld = 0;

	public int hitPolicCombo;
   

	public int czapPolicId; 

	/// <summary>
	/// Set by the consumed store item 16 and cleared in KWyjscie.
	/// </summary>
	[System.NonSerialized]
	public static bool TeczaOn;
	public bool MamTecze;


	[System.NonSerialized]
	public static bool PaczekOn;
	public bool MamPaczka;


	/// <summary>
	/// Extra lives. Zabity spends one per respawn, and store items 11, 12 and 13 add 1, 3 and 5.
	/// </summary>
	public float Life;

	/// <summary>
	/// Loaded in Awake. In SoundObsl a true value mutes the sound (volume 0), so true means "off".
	/// </summary>
	[System.NonSerialized]
	public static bool Music;
	[System.NonSerialized]
	public static bool Sound;



	/// <summary>
	/// Shown in labMetry and copied to FloorAchivd at the end of a run.
	/// </summary>
	public float pietro = 0; 
	public float RakietaPietro=0;
	
	
	/// <summary>
	/// Rewritten every frame from End.CollectedCoins.
	/// </summary>
	public UILabel MoneyinGame;
	public UISprite SercelPrel;
	public GameObject BtnReviev;

	public ObslMenu ObslMenuS;
	 

	public GameObject GraKont;

	
	//menu
	
	 
	[System.NonSerialized]
	public static bool intro;

	 
	 

	public GameObject Player;
	public Transform spawner;
	
	public Transform PlayerInG;
	public GameObject PlayerWgrze;
	
	/// <summary>
	/// Spawner position captured in Start. Restow moves an existing player here.
	/// </summary>
	[System.NonSerialized]
	public static Vector3 SpamPoz;
	
	
	//PlayerObjMenu
	
	
	public GameObject[] kosci;
	
	/// <summary>
	/// Raised outside this class. Update clears it and starts Zabity, so each raise starts one
	/// death sequence.
	/// </summary>
	[System.NonSerialized]
	public static bool zabity = false; 
	[System.NonSerialized]
	public static bool Pzabity=false;
	
	
	
	public GameObject Empty;
	
	/// <summary>
	/// Position where the death pieces in kosci gather and where Odradzanie creates the new player.
	/// </summary>
	public GameObject Duszek;
	
	public SmoothFollow KamSkr;
	public GameObject KamGO;
	
	public Transform kamHolder;
	 
	/// <summary>
	/// kamHolder position captured in Start and restored when Restow creates a fresh player.
	/// </summary>
	public Vector3 pozKamery;
	
	/// <summary>
	/// Guard for Resetowanie. Restow sets it true as soon as it starts, so Restow is not started
	/// again while Reset stays true. Restow clears it at the end.
	/// </summary>
	public bool pomocReset = true;
	
	/// <summary>
	/// Requests a full run reset. PodstronyObsl sets it when page 4 opens, and Restow clears it
	/// when done.
	/// </summary>
	[System.NonSerialized]
	public static  bool Reset;
	
	public TouchNew touch;
	
	public EasyTouch EasyTouchSkr;
	public GameObject TouchObj;
	
	/// <summary>
	/// KurtSkr reuses the skrawki pool in order, using wysr as the rolling index. liczbaSkraw is
	/// the pool size set in Awake.
	/// </summary>
	public Transform Skrawki;
	public ParticleSystem SkrawkiP;
	
	public bool partPlay;
	
	public GameObject [] skrawki;
	
	public float liczbaSkraw;
	
	public float wysr =0;
	
	[System.NonSerialized]
	public static Vector3 pozSkr;
	

	/// <summary>
	/// While true, SpmSkrawki spawns no debris, adds no destruction score and plays no crunch.
	/// </summary>
	[System.NonSerialized]
	public static bool Dopalacz;
	

	
	public AudioClip sound1Chrup;
	public AudioClip sound2Chrup;
	public AudioClip sound3Chrup;
	
	 
	public AudioClip saundMoney;
	public AudioClip saundplup;
	public AudioClip saundSejfBoom;
	public AudioClip ExploSound;
	public AudioClip Spamowanie;
	
	public AudioClip sound1Pac;
	
	
	 
	/// <summary>
	/// Pitch of the coin sound. PlayMoneySound raises it by 0.005 per pickup, and once it reaches
	/// 1.4 the next pickup sets it to 0.7.
	/// </summary>
	[System.NonSerialized]
	public static float spundPichC = 1;
	 
	 

	/// <summary>
	/// Awake copies entries 0 to 3 into the static Asource1 to Asource4, so at least four sources
	/// must be assigned.
	/// </summary>
	public AudioSource[] Asound;
	public AudioSource AsourceBObj;
	public AudioSource AsourceMObj;
	
	[System.NonSerialized]
	public static AudioSource Asource1;
	[System.NonSerialized]
	public static AudioSource Asource2;
	[System.NonSerialized]
	public static AudioSource Asource3;
    [System.NonSerialized]
    public static AudioSource Asource4;
    [System.NonSerialized]
	public static AudioSource AsourceB;
	[System.NonSerialized]
	public static AudioSource AsourceM;
	 
	 
	
	 
	public float ChrupId;
	
	
	 
	 
	/// <summary>
	/// Height from the next floor slot (PozYKoniec) up to the player (PozYou.y), recomputed each
	/// frame. Endless spawns a floor whenever it drops below odlGPow, which Restow sets to 5.5.
	/// </summary>
	public float odlG =0;

	 
	public float odlGPow =5;
	
	
	 
	
	
	
	/// <summary>
	/// Pool of floor objects picked by id. Start caches their dom components into DomyZestaw1S.
	/// SpamowanieDomu can ask for ids up to 18, so the pool needs at least 19 entries.
	/// </summary>
	public GameObject [] DomyZestaw1;
	public dom [] DomyZestaw1S;
	
	
	
	/// <summary>
	/// Two-slot records for the last six spawned floors, oldest in Dom_Old1. Slot 1 holds the pool
	/// id. Slot 0 is read only in Dom_Old1, where a value of 1 means the oldest floor is switched
	/// off before the next spawn.
	/// </summary>
	public int [] Dom_Old1;
	public int [] Dom_Old2;
	public int [] Dom_Old3;
	public int [] Dom_Old4;
	public int [] Dom_Old5;
	public int [] Dom_Old6;
	
	
	/// <summary>
	/// World y where the next floor is placed. Each spawn subtracts that floor's dlugosc, so the
	/// tower grows downward. Restow sets it back to 0.2.
	/// </summary>
	public float PozYKoniec = 0.2f;
	
	/// <summary>
	/// Player position written from outside. Restow parks it at y 1999 so that odlG stays far above
	/// odlGPow and no floors spawn until a real position arrives.
	/// </summary>
	[System.NonSerialized]
	public static Vector3 PozYou = new Vector3(0,1999,0);
	
	
	
	 
	float PozYGlobal=0.2f;

	/// <summary>
	/// Position the helicopter is moved back to in Restow.
	/// </summary>
	public Vector3 heliPozPocz;
	public GameObject heliS;
	public helikopter HelikopSkr;

	
	
	
	 
	
	
	public GameObject DomPierwszy;
	
	
	public GameObject [] Domy;
	public int [] idKolejDomy;
	 
	
	 
	public int idDom;
	public int idDomOld1=-1;
	public int idDomOld2=-1;
	public int idDomOld3=-1;
	
	
	 
	 
	public float odliczanieTrzec;
	
	 
	public GameObject StaryDom;
	public GameObject NowyDom;
	
	 
	 
	 
	 
	 
	
	
	 
	
	public float NrSegment;
	public float NrSegmentOld;
	
	 
	public GameObject [] Enemy1;
	
	
	
	
	public float EnemyOdli =-1;
	
	 
	/// <summary>
	/// A 20 × 4 table allocated with the component.
	/// </summary>
	public float [,] enemyTab = new float [20,4];

	 
	 
	/// <summary>
	/// Marks that the floor being spawned is the casino floor. SpamowanieDomu sets it, and
	/// SpamDomZestaw1 uses it and clears it.
	/// </summary>
	public bool Kasyno;
	
	/// <summary>
	/// Selects the floor set. 1 gives ids 1–7 with random interiors, 2 gives ids 8–14 filled with
	/// money, and 3 gives a single floor 15 and then switches back to 1. Restow sets it to 1.
	/// </summary>
	[System.NonSerialized]
	public static int DomkiZestaw = 0;
	
	 
	/// <summary>
	/// Enables Endless. Restow turns it off during the rebuild and on again afterwards.
	/// </summary>
	public bool StrEndles;
	
	public UILabel labMetry;
	
	//MonKont
	
	 
	public GameObject [] monKont;
	/// <summary>
	/// Cycles 0, 1, 2 in SejfJebut, so monKont needs three entries.
	/// </summary>
	public float monKontId = -1;
	public float monIdSound;
	
	[System.NonSerialized]
	public static Vector3 SejfPoz;
	
	
	[System.NonSerialized]
	public static float IDMMonKont;
	[System.NonSerialized]
	public static bool  soundPlup;
	
	
	//Mon2
	
	
	
	[System.NonSerialized]
	public static float IDMMonKont3;
	
	 
	/// <summary>
	/// Cycles 0 to 3 in ExploBoom3, so Boom3Obj and Boom3Skr need four entries each.
	/// </summary>
	[System.NonSerialized]
	public static float IDBoom3 ;
	[System.NonSerialized]
	public static Vector3 Boom3Poz;
	[System.NonSerialized]
	public static float Boom3size;
	
	public GameObject [] Boom3Obj;
	public bomba3 [] Boom3Skr;
	
	
	/// <summary>
	/// Permanent magnet from store item 21. SpamDomZestaw1 places a magnet floor at OstMagnezPietro
	/// and then schedules the next one czestotliwoscMagnezu floors later.
	/// </summary>
	public bool MamMagnezNaZawsze;
	
	/// <summary>
	/// Magnet currently active. Update enlarges the coin colliders when it turns on and shrinks
	/// them when it turns off. magPomocniczy records which of the two was last applied.
	/// </summary>
	[System.NonSerialized]
	public static bool MamMagnez;
	public bool magPomocniczy;
	
	/// <summary>
	/// Floor number for the next magnet floor. It starts at 45 and Restow sets it back to
	/// czestotliwoscMagnezu.
	/// </summary>
	public float OstMagnezPietro = 45;
	public float czestotliwoscMagnezu = 45;
	


	[System.NonSerialized]
	public static GameObject kontKam; 


	public GameObject kam00;
	 
	 
	
	[System.NonSerialized]
	public static bool Maly;
	
	
	 
	[System.NonSerialized]
	public static bool Halk;
	/// <summary>
	/// Set by store items 24 and 25. SpamDomZestaw1 places a Halk floor at HalkPietro and schedules
	/// the next one HalkCzestotliwosc (83) floors later.
	/// </summary>
	public bool HalkNaStale;
	[System.NonSerialized]
	public static bool HalkMagnez;

	
	float HalkCzestotliwosc = 83;
	float HalkPietro = 83;
	

	//Slowmo
	 
	public bool SlowMo;
	/// <summary>
	/// SlowMo, SlowMoOut, SlowMo2 and the static SlowMoOut2 are one-shot requests. Update clears
	/// each one before starting its tween, so each request runs once.
	/// </summary>
	public bool SlowMoOut;
	public bool SlowMo2;
	[System.NonSerialized]
	public static bool SlowMoOut2;
	
	
	
	
	//PauzaMenu
	
	
	 
	int OdplonaStrona = 200;
	/// <summary>
	/// Current page. PodstronyObsl acts on 0 (hide the game), 4 (start a run) and 5 (end screen).
	/// OdplonaStrona starts at 200, which matches none of these, so the first frame handles
	/// whatever page is current.
	/// </summary>
	public int Podstrona;
	
	public GameObject CamGlob;
	
	/// <summary>
	/// Requested pause state. PuazaObsl compares it with wPauzie, the applied state, so the pause
	/// is applied or lifted only once per change.
	/// </summary>
	[System.NonSerialized]
	public static bool Pauza;
	public bool wPauzie;
	
	
	
	
	
	
	
	 
	public GameObject [] MonKont1;
	public GameObject [] MonKont3;
	public GameObject [] MonKont6;
	
	
	public skr [] skrCos;
	[System.NonSerialized]
	public static GameObject BombCosObj;
    public bombCos BombCosObjS;
	
	
	
	
	/// <summary>
	/// 45 owned-item flags, saved under "StorePlayerObj". Index 1–10 are heads, 11–17 are
	/// single-use items that ObsKupionychRzeczy uses up, and 18–27 are lasting unlocks.
	/// </summary>
	public bool [] StorePlayerObj;
	
	public bool [] Obj1ExUnLock;
	public int [] ObjExLvlMision;
	
	/// <summary>
	/// Selected flags with the same indices as StorePlayerObj. Glowy reads index 1–10 to choose the
	/// head.
	/// </summary>
	public bool [] WybranySPlayerObj;
		
	public int [] ObjOdbloNaStale;
	
	
	/// <summary>
	/// Store item 23. Rocket floors then get RakietaF instead of RakietaZ, and MonKolPomn keeps the
	/// large coin radius while the player is in a rocket.
	/// </summary>
	public bool mamRakieteFioletowa;
	public bool RakietaNaZawsze = false;
	
	/// <summary>
	/// Spacing in floors between rocket floors. PietroRakieta is the next rocket floor.
	/// </summary>
	float CzestotliRakiet = 101;
	public float PietroRakieta = 101;
	
	
	public float RakietaOstPietro;
	
	
	
	/// <summary>
	/// Glowy leaves exactly one of these ten true: the first selected head among index 1–10, or
	/// Standard when none is selected.
	/// </summary>
	public bool Glowa_Standard;
	public bool Glowa_Afro;
	public bool Glowa_Punk;
	public bool Glowa_Zajac;
	public bool Glowa_Kot;
	public bool Glowa_6;
	public bool Glowa_7;
	public bool Glowa_8;
	public bool Glowa_9;
	public bool Glowa_10;
	
	
	
	 
	
	/// <summary>
	/// Prefab created by Odradzanie. It receives "RobTo" with Life+1.
	/// </summary>
	public GameObject Serce;
	 
	 
	/// <summary>
	/// Achievement 2 fires once EcxNal reaches 3.
	/// </summary>
	[System.NonSerialized] 
	public static int BExcelId;
	[System.NonSerialized]
	public static int EcxNal;
	
	
	
	
	
	/// <summary>
	/// Current interior type, 0–13. IloscPozWnetrz is how many more floors keep it, and losuj true
	/// means a new draw is due.
	/// </summary>
	public int WnetrzaId;
	public float IloscPozWnetrz = 0;
	public bool losuj = true;
	 
	/// <summary>
	/// The last three interiors drawn, oldest first. LosojWnetrzePoziom excludes all three from the
	/// next draw.
	/// </summary>
	public int WylosWnetrzIdOld1=-1;
	public int WylosWnetrzIdOld2=-1;
	public int WylosWnetrzIdOld3=-1;
	 
	 
	/// <summary>
	/// Count of floors spawned, raised inside SpamDomZestaw1. Restow sets it to -1 so the first
	/// floor is number 0.
	/// </summary>
	public float numerPietra = 0;
	 
	public bool DopalaczCzop;
	
	/// <summary>
	/// Casino spacing. KasynoPiOld is the floor number of the next casino, and KasynoId is the
	/// variant passed to that floor.
	/// </summary>
	int CoIlePieKasyno = 55;
	public int KasynoPiOld;
	public int KasynoId;
	 
	[System.NonSerialized]
	public static bool wKasynie;
	
	 
	public GameObject [] MebleZest1;
	public int MebleZest1Id =0;
	
	
	 
	public GameObject KasaZest;
	
	 
	
	
	public GameObject laserPoz;
	
	public GameObject [] MetaloweZest;
	/// <summary>
	/// Counts down once per set-1 floor. From 12, the twelfth such floor brings it to 0, and if the
	/// interior is 9 or 10 at that point a metal floor (id 18 or 17) spawns and the count goes back
	/// to 12.
	/// </summary>
	public int MetalZID = 0;
	public int MetalNalicz =12;
	
	public GameObject HomerZest;
	
	public GameObject HalksTlo;
	
	

	//BASEN
	
	
	[System.NonSerialized]
	public static Org instance;
	 
	
	/// <summary>
	/// While true, the floor just before a casino is not marked PrzedKasyno. Restow sets it true.
	/// </summary>
	public bool basen;
	
	 
	public GameObject [] BasenObj;
	public int BasId = 0;
	public float iloscRybWbas = 20;
	
	public float iloscRybDuz = 3;
	 
	/// <summary>
	/// When true, the death pieces spawn without gravity.
	/// </summary>
	public bool Wwodzie;
	public BasenWoda BasenWodaSkr;
	 
	
	 
	
	
	public Camera mojKamera;
	 
	
	
	
	
	 /// <summary>
	 /// Rotation index for SoundPokol. It runs 1, 2, 3, 0, … and on the value 3 none of the three
	 /// branches plays.
	 /// </summary>
	 public    int soundIID = 0;
	
	
	 
	
	/// <summary>
	/// Ground bombs: BomZiem creates up to three (counted by Bid) and then reuses them through
	/// Biid.
	/// </summary>
	public GameObject BombAObj;
	public GameObject [] BobmATab = new GameObject[3];
	public BombaA [] BobmASkr = new BombaA[3];
	public int Bid = 0;
	
	public int Biid = 0;
	
	
	
	
	
	
	public GameObject UfoKontGame;
	
	
	public Material AtlasUfo;
	public Texture AtlasUfoText;
	
	/// <summary>
	/// JestUfo, UfoOdbl and odKiedyUfo decide whether the UFO interior (12) can be drawn.
	/// odKiedyUfo counts floors since the last reset.
	/// </summary>
	public bool JestUfo = false;
	public bool UfoOdbl;
	public int odKiedyUfo;
	
	
	/// <summary>
	/// Floors since the last reset, used to gate the JetPuck interior (13). Each spawned floor adds
	/// one.
	/// </summary>
	public int odKiedyJetPuck;
	public GameObject prelJetPuck;
	public GameObject JetPuckObj;
	public bool JetPuckOdbl;
	
	public bool ExtraJetPuck;
	public bool ExtraUfo;
	
	public bool JetBulUzyty;
	public bool UfoByloUzyte;
	
	public bool LiczydCzyMisja=false;

	/// <summary>
	/// Coin colliders whose radius MonKolPow and MonKolPomn switch. Null entries are skipped.
	/// </summary>
	public SphereCollider [] MonetyLista;






	//Misja

	public int Mision2;
	/// <summary>
	/// Mission counters. Awake loads some from save, and Restow sets others to zero each run.
	/// </summary>
	public int Mision3;
	public int Mision5;
	public int Mision10;
	public int Mision11;
	public int Mision13;
	public int Mision14;
	public int Mision16;
	public int Mision17;
	public int Mision28;
	public int Mision22;
	public int Mision23;
	public int Mision24;
	public int Mision25;
	public int Mision27;
	public int Mision30;
	public int Mision31;
	public int Mision35;
	/// <summary>
	/// Number of runs, loaded, increased and saved each time page 4 opens. Zabity offers the revive
	/// ad only when it is even.
	/// </summary>
	public int NaliczajGry;
	/// <summary>
	/// Limits the ad revive to one per run. Restow clears it.
	/// </summary>
	public bool CzyBylUnityAds=false;







	/// <summary>
	/// Each OdpTutN shows its panel, sends "AnimStart" and tweens the time scale to 0 through
	/// SlowMoFunc3. The game stays frozen until something raises the time scale again, for example
	/// SlowMoOutFunc3.
	/// </summary>
	public virtual void OdpTut1 ()  {
		tut1.SetActive(true);
		tut1.SendMessage("AnimStart");
		SlowMoFunc3();
	}
	public virtual void OdpTut2 ()  {
		tut2.SetActive(true);
		tut2.SendMessage("AnimStart");
		SlowMoFunc3();
	}
	
	
	public virtual void OdpTut3 ()  {
		tut3.SetActive(true);
		tut3.SendMessage("AnimStart");
		SlowMoFunc3();
	}
	
	public virtual void OdpTut4 ()  {
		tut4.SetActive(true);
		tut4.SendMessage("AnimStart");
		SlowMoFunc3();
	}
	 
	
	
	
	
	/// <summary>
	/// Called every 0.3 s during play. Each achievement fires only when its condition holds, it is
	/// not yet earned, and AchivSkryp.wykonuje is false. Setting AchivMent before sending
	/// "AchivPlay" keeps each one from firing twice.
	/// </summary>
	public virtual void Obsuga_Achiv ()  {
		
		if(PolicTrzy==true && AchivSkryp.AchivMent[0]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[0]=true;
			AchivObj.SendMessage("AchivPlay",0);
		}
		
		if(PolicPiec==true && AchivSkryp.AchivMent[1]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[1]=true;
			AchivObj.SendMessage("AchivPlay",1);
		}
		
		
		if( EcxNal>=3 && AchivSkryp.AchivMent[2]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[2]=true;
			AchivObj.SendMessage("AchivPlay",2);
		}
		
		if(CasClear==true && AchivSkryp.AchivMent[3]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[3]=true;
			AchivObj.SendMessage("AchivPlay",3);
		}
		
		if(CasinoFast==true && AchivSkryp.AchivMent[4]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[4]=true;
			AchivObj.SendMessage("AchivPlay",4);
		}
		
		if(CasinoLong==true && AchivSkryp.AchivMent[5]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[5]=true;
			AchivObj.SendMessage("AchivPlay",5);
		}
		
		// numerPietra+1 equal to 50 means numerPietra is 49. That floor must be reached with TimeS
		// at 60 or less, and the check only matches while the floor count is exactly there.
		if(numerPietra+1==50 && TimeS<=60  && AchivSkryp.AchivMent[6]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[6]=true;
			AchivObj.SendMessage("AchivPlay",6);
		}
		
		
		if(numerPietra+1>=500   && AchivSkryp.AchivMent[7]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[7]=true;
			AchivObj.SendMessage("AchivPlay",7);
		}
		
		
		if(ZdobKasyno==5 && AchivSkryp.AchivMent[8]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[8]=true;
			AchivObj.SendMessage("AchivPlay",8);
		}
		
		if(ZdobKasyno==10 && AchivSkryp.AchivMent[9]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[9]=true;
			AchivObj.SendMessage("AchivPlay",9);
		}
		
		if(ZdobKasyno==15 && AchivSkryp.AchivMent[10]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[10]=true;
			AchivObj.SendMessage("AchivPlay",10);
		}
		
		
		
		if(HalkSzal==true && AchivSkryp.AchivMent[11]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[11]=true;
			AchivObj.SendMessage("AchivPlay",11);
		}
		
		if(TvKount>=10 && AchivSkryp.AchivMent[12]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[12]=true;
			AchivObj.SendMessage("AchivPlay",12);
		}
		
		if(WKostceWann==true && AchivSkryp.AchivMent[13]==false && AchivSkryp.wykonuje==false  ) {
			AchivSkryp.AchivMent[13]=true;
			AchivObj.SendMessage("AchivPlay",13);
		}
		
		
	}
	
	
	
	
	 
	
	
	
	/// <summary>
	/// Draws the next interior type when losuj is set. Each ARR value is an id to exclude, and 100
	/// lies outside Random.Range(0,14), so it excludes nothing. Interiors unlock by floor: 7 at 50,
	/// 11 at 100, 9 and 10 at 150, 8 at 200. For example, at floor 60, ids 8, 9, 10 and 11 are
	/// still excluded.
	/// </summary>
	public virtual void LosojWnetrzePoziom ()  {
		if(losuj==true) {
			int ARR1;
			if(numerPietra<50) ARR1=7; else ARR1 =100;
			
			
			
			int ARR2;
			if(numerPietra<100) ARR2=11; else ARR2 =100;
			
			
			
			int ARR3;
			int ARR4;
			
			if(numerPietra<150) {
				ARR3=9; ARR4 = 10;
			} else {
				ARR3 = 100;  ARR4 =100; 
			}
			
			
			
			int ARR5;
			if(numerPietra<200) ARR5=8; else ARR5 =100;
			
			
			int ARR6 = 0;
			// Interior 12 is excluded while a UFO exists, before floor 10, while odKiedyUfo is
			// under 65, or while UfoOdbl is false.
			if(JestUfo==true || numerPietra<10 || odKiedyUfo<65 || UfoOdbl==false) ARR6=12; else {
				if(JestUfo==false && numerPietra >10 && odKiedyUfo>12 && UfoOdbl==true )  ARR6 = 100;
			}
			
			
			int ARR7 = 0;
			// Interior 13 is excluded before floor 12, while odKiedyJetPuck is under 30, or while
			// JetPuckOdbl is false.
			if(numerPietra<12 || odKiedyJetPuck<30 || JetPuckOdbl==false) ARR7=13; else {
				if(numerPietra >12 && odKiedyJetPuck >30 && JetPuckOdbl==true)  ARR7 = 100;
			}
			
			// Draws at random until an id is allowed. Early in a run ids 7–13 are excluded, and
			// the three recent ids exclude at most three more, so ids 0–6 still leave at least
			// three choices.
			while(true) {
				WnetrzaId = Random.Range(0,14);
				if(WnetrzaId != WylosWnetrzIdOld1 && WnetrzaId != WylosWnetrzIdOld2 && WnetrzaId != WylosWnetrzIdOld3
			   			&& WnetrzaId !=ARR1 && WnetrzaId !=ARR3 && WnetrzaId !=ARR4  && WnetrzaId !=ARR5 && WnetrzaId!=ARR2 && WnetrzaId!=ARR6 && WnetrzaId !=ARR7 ) {
					break;
				}
			}
			
			
			// Moves the history along so the three most recent draws are excluded next time.
			WylosWnetrzIdOld1 = WylosWnetrzIdOld2;
			WylosWnetrzIdOld2 = WylosWnetrzIdOld3;
			WylosWnetrzIdOld3 = WnetrzaId;
			
			 
			IloscWylosowanychPoziomowWnetrz(WnetrzaId);
		}
	}
	
	

	

	
	
	
	 
	/// <summary>
	/// Sets how many floors keep this interior. The integer Random.Range excludes its maximum, so
	/// id 0 gives 2–9 floors, ids 3 and 6 always give 1, and id 2 at floor 120 gives 1–4. Clearing
	/// losuj stops new draws until SpamowanieDomu or Restow sets it again.
	/// </summary>
	public virtual void IloscWylosowanychPoziomowWnetrz (int WnetrzaIdTemp )  {
		if(WnetrzaIdTemp==0)   IloscPozWnetrz = Random.Range(2,10);
		else if (WnetrzaIdTemp==1)   IloscPozWnetrz = 1.0f;
		else if (WnetrzaIdTemp==2) {
			if(numerPietra<30) IloscPozWnetrz =Random.Range(1, 1) ;
			else if (numerPietra>=30 && numerPietra<100) IloscPozWnetrz =Random.Range(1, 3) ;
			else if (numerPietra>=100 && numerPietra<300) IloscPozWnetrz =Random.Range(1, 5) ;
			else if (numerPietra>=300)	IloscPozWnetrz =Random.Range(1, 6) ;
		}
		
		else if (WnetrzaIdTemp==3)   IloscPozWnetrz = Random.Range(1,2);
		else if (WnetrzaIdTemp==4)   IloscPozWnetrz = Random.Range(1,6);
		else if (WnetrzaIdTemp==5)   IloscPozWnetrz = 1.0f;
		else if (WnetrzaIdTemp==6)   IloscPozWnetrz =  Random.Range(1,2);
		else if (WnetrzaIdTemp==7) { 
			if(numerPietra<80) IloscPozWnetrz =1.0f ;
			else if (numerPietra>=80 && numerPietra<200) IloscPozWnetrz =Random.Range(1, 4) ;
			else if (numerPietra>=200)	IloscPozWnetrz =Random.Range(1, 5) ;
		}
		else if (WnetrzaIdTemp==8)   IloscPozWnetrz = 1.0f;
		else if (WnetrzaIdTemp==9)   IloscPozWnetrz = 1.0f;
		else if (WnetrzaIdTemp==10)   IloscPozWnetrz =1.0f;
		else if (WnetrzaIdTemp==11)   IloscPozWnetrz =1.0f;
		else if (WnetrzaIdTemp==12)   IloscPozWnetrz =1.0f;
		if(WnetrzaIdTemp==13)   IloscPozWnetrz =1.0f;
		 
		
		losuj = false;
		
	}
	
	
	
	
	





	
	[System.NonSerialized]
	public static  Vector3 spamSoundPoz = new Vector3(0,0,0);
	
	
	
	
	[System.NonSerialized]
	public static  bool  nezaswistacz;
	
	public virtual void Awake ()  {
	  
		
		Debug.Log("TTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT0");
		
		

		

		((Org)this.gameObject.GetComponent("Org")).enabled=true;
		// instance must be set before anything uses the static wrappers (Boom3, AddKase, BomZiem,
		// SoundPokol, …).
		instance = (Org)this.gameObject.GetComponent("Org"); 
		
		
	 
		
				Debug.Log("TTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT1");
		// Camera shake target. ExploBoom3 sends "Shake1" to it.
		kontKam = GameObject.Find("kKmm");
	 
 
		
		skrCos = new skr[9];
		
		Mision5		 = Load.LoadInt("Mision5");
	 
		
		Debug.Log("TTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT2");
		
		// The object is found while still active, because GameObject.Find does not return inactive
		// objects, and only then switched off. Its component stays cached in BombCosObjS.
		BombCosObj = GameObject.Find("BombCos");
		BombCosObj.SetActive(false);
		BombCosObjS = (bombCos) BombCosObj.GetComponent("bombCos");
		
		
		Debug.Log("TTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT3");
	
		


		Debug.Log("TTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT4");

		// Each object is looked up by name. A missing name makes the GetComponent call throw,
		// which stops the rest of Awake.
		skrCos[0] =  (skr)GameObject.Find("skrCos_DSzka").GetComponent("skr");
		skrCos[1] =  (skr)GameObject.Find("skrCos_Fotel").GetComponent("skr");
		skrCos[2] =  (skr)GameObject.Find("skrCos_Gaz").GetComponent("skr");
		skrCos[3] =  (skr)GameObject.Find("skrCos_Kosz").GetComponent("skr");
		skrCos[4] =  (skr)GameObject.Find("skrCos_Kosz").GetComponent("skr");
		skrCos[5] =  (skr)GameObject.Find("skrCos_mszfka").GetComponent("skr");
		skrCos[6] =  (skr)GameObject.Find("skrCos_Pralka").GetComponent("skr");
		skrCos[7] =  (skr)GameObject.Find("skrCos_Stolek").GetComponent("skr");
		skrCos[8] =  (skr)GameObject.Find("skrCos_Sejf").GetComponent("skr");
		
		

		Debug.Log("TTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT5");
		
		
		 
		

		// The saved settings must be loaded before SoundObsl runs below.
		Sound =	Load.LoadBool("SoundS");
		Music =	Load.LoadBool("MusicM");
		
		
		
		
		
		
		Mision16 = Load.LoadInt("Mision16");
		Mision17 = Load.LoadInt("Mision17");
		Mision28 = Load.LoadInt("Mision28");
		
		Mision24 = Load.LoadInt("Mision24");
		Mision27 = Load.LoadInt("Mision27");
		Mision30 = Load.LoadInt("Mision30");
		Mision31 = Load.LoadInt("Mision31");
		
	  
		// Static copies let the static sound methods play without a reference to this component.
		Asource1 = Asound[0];
		Asource2 = Asound[1];
		Asource3 = Asound[2];
		Asource4 = Asound[3];
		AsourceB = AsourceBObj;
		AsourceM = AsourceMObj;

		
		 
		
		
	   
	   
		Debug.Log("TTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT");
		   TotalCoins = Load.LoadFloat("TotalCoins");
		Debug.Log("TTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT2"+ TotalCoins);
		
		
		  // The level is saved as a float and truncated to int here.
		  YourLevel = (int)Load.LoadFloat("YourLevel");
		
		  
		tut1Byl = Load.LoadInt("tut1Byl");
		tut4Byl = Load.LoadInt("tut4Byl");
		tut3Byl = Load.LoadInt("tut3Byl");
		
		 
		
		SoundObsl();
		
		 
		
		// On first launch the arrays are missing, so empty 45-slot arrays are written first. The
		// reload below then always returns arrays.
		if(Load.LoadBoolArray("StorePlayerObj")==null) {
		   StorePlayerObj = new bool[45];
		   Save.SaveBoolArray("StorePlayerObj",StorePlayerObj);

        }
		
		if(Load.LoadBoolArray("WybranySPlayerObj")==null) {
		   WybranySPlayerObj = new bool[45];
		   Save.SaveBoolArray("WybranySPlayerObj",WybranySPlayerObj);
        }
		
		
		
		 
		StorePlayerObj = Load.LoadBoolArray("StorePlayerObj");
		 WybranySPlayerObj = Load.LoadBoolArray("WybranySPlayerObj");
		
		 
		
			if(AndroidWer==true)  TotalAndroidCoins = Load.LoadFloat("TotalAndroidCoins");
		
		

		 
		  // Pool size used by KurtSkr to wrap its index.
		  liczbaSkraw = skrawki.Length;
		 
		
		
		 
		
		
		// Only allocated here. Start fills it.
		DomyZestaw1S = new dom[DomyZestaw1.Length];
		

		
		 
		
		
		// Must run after WybranySPlayerObj is loaded, because it indexes slots 1–10.
		Glowy();
		
		 
	}
	 
	
	
	
	
	
	 



	
	public virtual void Start ()  {

		((Org)this.gameObject.GetComponent("Org")).enabled = true;
		
		
		Debug.Log("STARTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTTT");
		
		int x;
		
		// Hides the whole debris pool at startup. KurtSkr activates pieces one at a time later.
		for(x=0; x<=skrawki.Length-1; x++) {
			skrawki[x].SetActive(false);
		}
		
		Application.targetFrameRate = 60;

		 
		


		
		
		
		// The three death pieces stay hidden until Zabity shows them.
		this.kosci[0].SetActive(false);
		this.kosci[1].SetActive(false);
		this.kosci[2].SetActive(false);
		 

		
		
		pozKamery = kamHolder.position;
		
		  SpamPoz = spawner.position;
		
		
		// Caches each floor's dom component and disables the whole floor hierarchy, so
		// SpamDomZestaw1 can later enable floors by id.
		for(x=0; x<=DomyZestaw1.Length-1;x++) {
			
			DomyZestaw1S[x] = (dom)DomyZestaw1[x].GetComponent("dom");
			DomyZestaw1[x].SetActiveRecursively(false);
		}
		
		
		// Both coroutines start a fresh copy of themselves at the end of each tick, so a single
		// chain of each runs for the life of the component.
		StartCoroutine(SprawdzajDestrukcje());
		StartCoroutine( NaliCzas());
		
	}
	






	 	
	 
	
	/// <summary>
	/// WaitForSeconds uses scaled time, so the second counter stops while paused (time scale 0) and
	/// runs slower in slow motion.
	/// </summary>
	public virtual System.Collections.IEnumerator NaliCzas ()  {
		yield return new WaitForSeconds(1);
		 
		
		if(Podstrona==4)
			TimeS =TimeS +1;
		
		// Przekazzz1 and Przekazzz2 just pass control on to start the next NaliCzas.
		Przekazzz1();
		
	} public virtual void Przekazzz1 ()  {
		Przekazzz2();
		 
	} public virtual void Przekazzz2 ()  {
		StartCoroutine(NaliCzas());
		
	}
	
	
	/// <summary>
	/// Every 0.3 s of scaled time during play, runs the achievement checks, the hit-counter decay
	/// and the destruction-burst bonus.
	/// </summary>
	public virtual System.Collections.IEnumerator SprawdzajDestrukcje ()  {



		yield return new WaitForSeconds(0.3f);

		if(Podstrona==4) {
		 



			Obsuga_Achiv();
			
			
			// Two ticks with no new hits clear the counter, so hits only add up while they keep
			// coming within about 0.3 s.
			if(hiyPolic==hiyPolicOld) {
				hiyPolic=0;
				hiyPolicOld=0;
			}
			if(hiyPolic!=hiyPolicOld) hiyPolicOld=hiyPolic;
			
			 
			
			
			
			// No destruction since the last tick ends the burst. Mega shows above 30 points, Nice
			// shows at 21–25 if the burst was counted. Then everything is cleared.
			if(destrScore==destrScoreOld){
			  
				
				if(destructBonus>30 && MegaBouns.activeSelf ==false) {
					MegaBouns.SetActive(true);
					   MegaBouns.SendMessage("D",Boom3Poz);
                }
				
				
				if(destructBonus>20 && destructBonus<26 &&NiceBouns.activeSelf==false  && destSprawdzaj==true) {
					NiceBouns.SetActive(true);
					   NiceBouns.SendMessage("D",Boom3Poz);
                }
				
				
				destructBonus=0;
				destNaliczaj=false;
				destSprawdzaj=false;
				
			}
			
			
			
			// While destruction continues, Mega can already show above 26. That check uses the
			// total from before this tick's growth is added.
			if(destrScore!=destrScoreOld){
				   
				if(destNaliczaj==false)
					destNaliczaj=true;
				
				if(destSprawdzaj==false && destNaliczaj==true)
					destSprawdzaj=true;
				
				
				if(destructBonus>26 && MegaBouns.activeSelf ==false) {
					MegaBouns.SetActive(true);
					   MegaBouns.SendMessage("D",Boom3Poz);
                }
				
				// The gain is truncated to int. Ten SpamujSkraw calls in one tick add 2.5 to
				// destrScore but only (int)2.5 = 2 to the bonus, and the half is dropped because
				// destrScoreOld still takes the full new value.
				destructBonus = (int)(destructBonus + destrScore - destrScoreOld);
				
				destrScoreOld = destrScore;
			}


		}
			 
			 
			 
		 
		 
		  
		Przekaz1();
		


    }

      /// <summary>
      /// Przekaz1 and Przekaz2 pass control on to start the next SprawdzajDestrukcje.
      /// </summary>
      public virtual void Przekaz1 ()  {
        Przekaz2();
       

    } public virtual void Przekaz2 ()  {
        StartCoroutine(SprawdzajDestrukcje());
         
	}
	
	
	
	
	
	
	
	public virtual void Glowy ()  {
		
		                                                     	
		// When no head among slots 1–10 is selected, selects and owns head 1 and saves both
		// arrays.
		if( WybranySPlayerObj[1]==false
		    && WybranySPlayerObj[2]==false
		   && WybranySPlayerObj[3]==false
		   && WybranySPlayerObj[4]==false
		   && WybranySPlayerObj[5]==false
		   && WybranySPlayerObj[6]==false
		   && WybranySPlayerObj[7]==false 
		   && WybranySPlayerObj[8]==false 
		   && WybranySPlayerObj[9]==false 
		   && WybranySPlayerObj[10]==false
		    
		   ) {
			WybranySPlayerObj[1]=true;
			StorePlayerObj[1]=true;
			Save.SaveBoolArray("WybranySPlayerObj",WybranySPlayerObj);
			Save.SaveBoolArray("StorePlayerObj",StorePlayerObj);
		}
		
		
		
		
	// The first selected head wins. Every branch sets all ten flags, so only one stays true.
	if(WybranySPlayerObj[1]==true) {
		Glowa_Standard = true;
		Glowa_Afro = false;
		Glowa_Punk = false;
		Glowa_Zajac = false;
		Glowa_Kot = false;
		Glowa_6 = false;
		Glowa_7 = false;
		Glowa_8 = false;
		Glowa_9 = false;
		Glowa_10 = false;
	}else if(WybranySPlayerObj[2]==true) {
		Glowa_Standard = false;
		Glowa_Afro = true;
		Glowa_Punk = false;
		Glowa_Zajac = false;
		Glowa_Kot = false;
		Glowa_6 = false;
		Glowa_7 = false;
		Glowa_8 = false;
		Glowa_9 = false;
		Glowa_10 = false;
	}else if(WybranySPlayerObj[3]==true) {
		Glowa_Standard = false;
		Glowa_Afro = false;
		Glowa_Punk = true;
		Glowa_Zajac = false;
		Glowa_Kot = false;
		Glowa_6 = false;
		Glowa_7 = false;
		Glowa_8 = false;
		Glowa_9 = false;
		Glowa_10 = false;
	}else if(WybranySPlayerObj[4]==true) {
		Glowa_Standard = false;
		Glowa_Afro = false;
		Glowa_Punk = false;
		Glowa_Zajac = true;
		Glowa_Kot = false;
		Glowa_6 = false;
		Glowa_7 = false;
		Glowa_8 = false;
		Glowa_9 = false;
		Glowa_10 = false;
	}else if(WybranySPlayerObj[5]==true) {
		Glowa_Standard = false;
		Glowa_Afro = false;
		Glowa_Punk = false;
		Glowa_Zajac = false;
		Glowa_Kot = true;
		Glowa_6 = false;
		Glowa_7 = false;
		Glowa_8 = false;
		Glowa_9 = false;
		Glowa_10 = false;
	}else if(WybranySPlayerObj[6]==true) {
		Glowa_Standard = false;
		Glowa_Afro = false;
		Glowa_Punk = false;
		Glowa_Zajac = false;
		Glowa_Kot = false;
		Glowa_6 = true;
		Glowa_7 = false;
		Glowa_8 = false;
		Glowa_9 = false;
		Glowa_10 = false;
	}else if(WybranySPlayerObj[7]==true) {
		Glowa_Standard = false;
		Glowa_Afro = false;
		Glowa_Punk = false;
		Glowa_Zajac = false;
		Glowa_Kot = false;
		Glowa_6 = false;
		Glowa_7 = true;
		Glowa_8 = false;
		Glowa_9 = false;
		Glowa_10 = false;
	}else if(WybranySPlayerObj[8]==true) {
		Glowa_Standard = false;
		Glowa_Afro = false;
		Glowa_Punk = false;
		Glowa_Zajac = false;
		Glowa_Kot = false;
		Glowa_6 = false;
		Glowa_7 = false;
		Glowa_8 = true;
		Glowa_9 = false;
		Glowa_10 = false;
	}else if(WybranySPlayerObj[9]==true) {
		Glowa_Standard = false;
		Glowa_Afro = false;
		Glowa_Punk = false;
		Glowa_Zajac = false;
		Glowa_Kot = false;
		Glowa_6 = false;
		Glowa_7 = false;
		Glowa_8 = false;
		Glowa_9 = true;
		Glowa_10 = false;
	}else if(WybranySPlayerObj[10]==true) {
		Glowa_Standard = false;
		Glowa_Afro = false;
		Glowa_Punk = false;
		Glowa_Zajac = false;
		Glowa_Kot = false;
		Glowa_6 = false;
		Glowa_7 = false;
		Glowa_8 = false;
		Glowa_9 = false;
		Glowa_10 = true;
	}



	}
	
	
	
	
	public virtual void PodstronyObsl ()  {
	  
		 // Runs only when the page differs from the last one handled. A page other than 0, 4 or 5
		 // leaves OdplonaStrona unchanged, and nothing further happens for it.
		 if(Podstrona!=OdplonaStrona) {
			
		  
		 
		
			if(Podstrona==0) {
		 
				GraKont.SetActive(false);
				OdplonaStrona=0;
				if(PlayerWgrze!=null)      Object.Destroy(PlayerWgrze);
			}
		
			 // Starting a run: the camera follows again, any old player is destroyed, and Reset is
			 // set with pomocReset false. Resetowanie runs later in the same Update, so Restow
			 // starts on this frame.
			 if(Podstrona==4) {
		
			 	if(GraKont.activeSelf ==false)   GraKont.SetActive(true);
			
			

				OdplonaStrona=4;
				 KamSkr.enabled=true;
	            
	            
	            CamGlob.SendMessage("StartPocz");
	            
	            if(PlayerWgrze!=null)      Object.Destroy(PlayerWgrze);
	            intro = false;
	            Reset = true;
	            pomocReset=false;

	            intro = false;
	            	
	            	
	            NaliczajGry= Load.LoadInt("NaliczajGry");
	            
	            
	            NaliczajGry++;
	            
	            	
	            Save.SaveInt("NaliczajGry",NaliczajGry);
	        
			}
		 
		  
		  
		   // End screen: destroys the player, restores normal time and unpauses before ObslMenu
		   // switches to page 5.
		   if(Podstrona==5) {
	        	
	        	
	        	if(PlayerWgrze!=null) {
		           Object.Destroy(PlayerWgrze);
		            KamSkr.enabled=false;
                }
	      
	            
	            Time.timeScale = 1;
	            Pauza = false;
	            OdplonaStrona=5;
	             ObslMenuS.ZmianaStron (5);
	        	
	        	
	        	 
	        }	
	        
	        
	    }
	     
	}
	
	
	public virtual void PuazaObsl ()  {
	  
	  
	  
	    
			// Freezing time with timeScale 0 stops the scaled coroutines here. The music is paused
			// and the helicopter muted.
			if(Pauza==true && wPauzie==false)  {
				wPauzie = true;
				WSlowMo=true;
				Time.timeScale=0;
				AsourceM.Pause();
				heliS.GetComponent<AudioSource>().mute = true;
			}
		  
		  	if(Pauza==false && wPauzie==true)  {
				wPauzie = false;
				Time.timeScale=1;
				WSlowMo=false;
				AsourceM.Play();
				heliS.GetComponent<AudioSource>().mute = false;
			}
	}
	
	
	 
	
	
	/// <summary>
	/// Polls the store script every frame. KasaMn is zeroed right after it is added so the same
	/// purchase is not counted twice, and the total is saved.
	/// </summary>
	public virtual void DdawanieKupionejKasy ()  {
		
		 
		
		
		if(StoreAppSkryp.KasaMn>0) {
			
			
			
			TotalCoins = TotalCoins + StoreAppSkryp.KasaMn;
			StoreAppSkryp.KasaMn = 0;
			
			Save.SaveFloat("TotalCoins", TotalCoins);
			
		}
		
		
	}
	
	


	public virtual void LebeleRozne()
	{
		MoneyinGame.text = End.CollectedCoins.ToString();
	}

	public static void SoundObsl()
	{
		
		// A true flag means muted. Music plays at 0.65 when on, and the global listener volume is
		// 1 when sound is on.
		if(Music==true)	AsourceM.volume = 0; else AsourceM.volume=0.65f;
		if(Sound==true) AudioListener.volume=0;  else AudioListener.volume=1;
		
				
	}
	
	
	
	
	public virtual void Update ()  {
	  
	    
	 
 
		
		// PodstronyObsl must run before Resetowanie, so a reset requested by opening page 4 starts
		// on the same frame.
		DdawanieKupionejKasy();
		
		
		LebeleRozne();
		
		PuazaObsl();
		PodstronyObsl();
		
		
		 
		
		
 
		
		
		  
		odlG = PozYou.y - PozYKoniec;
		
		
		// The label shows pietro only when the player is below y 0, and "0" otherwise.
		if(PozYou.y<0) {
			var ARR1 = Mathf.Round(PozYou.y);
			labMetry.text = pietro.ToString();
		}else labMetry.text = "0";
		    if(zabity==true) {
				   zabity=false;
				   StartCoroutine(Zabity());
				}
		
		
		
		// Spawns floors as the player approaches the bottom, then handles any pending reset.
		Endless();
		
		
		Resetowanie();
		
		
		if(SlowMo==true) {
		   SlowMo = false;
		   SlowMoFunc();
        }
		
        
		if(SlowMo2==true) {
		   SlowMo2 = false;
		   SlowMoFunc2();
        }
		

		if(SlowMoOut2==true) {
		    SlowMoOut2 = false;
		    SlowMoOutFunc2();
        }
        
	
		if(SlowMoOut==true) {
		   SlowMoOut = false;
		   SlowMoOutFunc();	
        }
		
        
		// Acts on edges only: magPomocniczy marks the enlarged state, so each change of MamMagnez
		// resizes the colliders once.
		if(MamMagnez==true && magPomocniczy==false)
		{
			magPomocniczy = true;
              MonKolPow();
		}
		
		if(MamMagnez==false && magPomocniczy==true)
			MonKolPomn();
        
		
        
	}
	
	/// <summary>
	/// Radius for coin colliders: 0.35 normally and 1 under the magnet.
	/// </summary>
	[System.NonSerialized]
	public static float MonKolSiz= 0.35f;
	/// <summary>
	/// Sets radius 1 on every non-null collider in MonetyLista.
	/// </summary>
	public virtual void MonKolPow ()  {
		float x = MonKolSiz;
		MonKolSiz = 1;
		
		
		for(var i=0; i<=MonetyLista.Length-1;i++)
			if(MonetyLista[i]!=null)
				MonetyLista[i].radius = MonKolSiz;
		
	}
	
	
	/// <summary>
	/// magPomocniczy is cleared before the rocket check. So when the purple rocket keeps the large
	/// radius, Update does not call this again until the magnet turns on and off once more.
	/// </summary>
	public virtual void MonKolPomn ()  {
		
		magPomocniczy = false;
		
		
		if(mamRakieteFioletowa==true && YouSkr.WrakiecieJest==true) return;
		
		MonKolSiz= 0.35f;
		for(var i=0; i<=MonetyLista.Length-1;i++)
			if(MonetyLista[i]!=null)
				MonetyLista[i].radius = MonKolSiz;
	
	}
 
	/// <summary>
	/// Lowers the time scale from 1 to 0.08 over one real second. ignoretimescale lets the tween
	/// keep its own pace while it slows time, and tween1 applies each value.
	/// </summary>
	public virtual void SlowMoFunc ()  {
		
		WSlowMo=true;
		
	    
		
		iTween.ValueTo(gameObject, new Hashtable{{"from",1f}, {"to",0.08f},{"time",1},{"ignoretimescale",true},{"onupdate","tween1"},{"easetype","linear"} }  );
		
		
		 
	}
	public virtual void SlowMoFunc2 ()  {
		
		 
		
		WSlowMo=true;
		
		iTween.ValueTo(gameObject, new Hashtable{{"from",1f}, {"to",0.05f},{"time",0.4f},{"ignoretimescale",true},{"onupdate","tween1"},{"easetype","linear"} }  );
		
		
		 
	}
	
	
	public virtual void SlowMoFunc3 ()  {
		
		WSlowMo=true;
		
		iTween.ValueTo(gameObject, new Hashtable{{"from",1f}, {"to",0},{"time",0.4f},{"ignoretimescale",true},{"onupdate","tween1"},{"easetype","linear"} }  );
		
		
		 
	}
	
	
	
	
	
	
	
		
	/// <summary>
	/// fixedDeltaTime follows the scale from a 0.02 base, so physics keeps the same steps per
	/// scaled second. At 0.08 it becomes 0.0016.
	/// </summary>
	public virtual void tween1 (float i )  {
		
		Time.timeScale = i;
		Time.fixedDeltaTime = i * 0.02f;
		
	}
	

	
	/// <summary>
	/// Ramps back to 1 over one real second, then sends "nakoniecSlowmotion". WSlowMo is cleared
	/// immediately, not at the end of the ramp. The 2 and 3 variants start from 0.05 and from 0.
	/// </summary>
	public virtual void SlowMoOutFunc ()  {
		 
		iTween.ValueTo(gameObject, new Hashtable{{"from",0.08f}, {"to",1f},{"time",1},{"ignoretimescale",true},{"onupdate","tween2"},{"easetype","linear"}, {"oncomplete","nakoniecSlowmotion" }  }  );
		
		WSlowMo=false;
		
			 
	}
	
	
	public virtual void SlowMoOutFunc2 ()  {
		  
		iTween.ValueTo(gameObject, new Hashtable{{"from",0.05f}, {"to",1f},{"time",1},{"ignoretimescale",true},{"onupdate","tween2"},{"easetype","linear"}, {"oncomplete","nakoniecSlowmotion" }  }  );
		
		WSlowMo=false;
		
			 
	}
	
	
	public virtual void SlowMoOutFunc3 ()  {
		 
		 
		
		iTween.ValueTo(gameObject, new Hashtable{{"from",0}, {"to",1f},{"time",1},{"ignoretimescale",true},{"onupdate","tween2"},{"easetype","linear"}, {"oncomplete","nakoniecSlowmotion" }  }  );
		
		WSlowMo=false;
		
			 
	}
	
	
	public virtual void tween2 (float i )  {
		
		Time.timeScale = i;
		Time.fixedDeltaTime = i * 0.02f;
		
	}
	
	
	
	
	
	 
	
	public static void Boom3()  {
		instance.ExploBoom3();
	}
	/// <summary>
	/// Reuses four explosion objects in turn, 1, 2, 3, 0, …, so the fifth blast takes over the
	/// first blast's object. wielSpr2 is three times the size: Boom3size 2 gives 6.
	/// </summary>
	public virtual void ExploBoom3 ()  {
		if(IDBoom3 <3 ) IDBoom3 = IDBoom3 +1; else IDBoom3 = 0;
		
		
		Boom3Obj[(int)IDBoom3].transform.position = Boom3Poz; 
		Boom3Obj[(int)IDBoom3].SetActive(true);
		Boom3Skr[(int)IDBoom3].wielkosc = Boom3size;
		Boom3Skr[(int)IDBoom3].wielSpr2 = Boom3size *3;
		Boom3Skr[(int)IDBoom3].start = true;
		Boom3Skr[(int)IDBoom3].Blok = false;
		
		
		// Move runs on this component, so the explosion animates even though it was started from
		// here.
		StartCoroutine(Boom3Skr[(int)IDBoom3].Move());
		
		Asource4.clip = ExploSound;
		// A random pitch of 0.89–1.13 keeps repeated blasts from sounding the same.
		Asource4.pitch = Random.Range(0.89f,1.13f);
		
		Asource4.Play();
		
		
		kontKam.SendMessage("Shake1");
	}
	
	
	
	public static void monKont3F()  {
		instance.Mon3();
	}
	/// <summary>
	/// Only advances the shared counter through 0, 1, 2.
	/// </summary>
	public virtual void Mon3 ()  {
		 
		
		
		if(IDMMonKont3<2) IDMMonKont3 = IDMMonKont3 +1; else IDMMonKont3 = 0;
		 
	}
	
	
	 
	public static void monKontF()  {
		instance.SejfJebut();
	}
	/// <summary>
	/// Sends "Rozbij" with the static SejfPoz, which the caller must set first, to the next of
	/// three pooled objects, then plays the safe sound at a random pitch on Asource4.
	/// </summary>
	public virtual void SejfJebut ()  {
		
		 
		
		if(monKontId<2) monKontId = monKontId +1; else monKontId = 0;
		 
		monKont[(int)monKontId].SendMessage("Rozbij",SejfPoz); 
		
		
		Asource4.clip = saundSejfBoom; 
		Asource4.pitch = Random.Range(0.89f,1.13f);
		
		
		 (Asource4.GetComponent<AudioSource>()).Play();
		 
		 
		 
		
		 
		 
	}
	
	
	
	 
	
	
	
	public static void SpmSkrawki()  {
		
		if(Dopalacz==false)  instance.SpamujSkraw();
		
	}
	
	
	
	/// <summary>
	/// Adds one coin, or two with PodwajaczKasy, to the run total in End, then plays the
	/// pitch-rising pickup sound.
	/// </summary>
	public static void AddKase()  {
		
	   	 
		
	    
	   	      	  
	    if(PodwajaczKasy==false)
			End.CollectedCoins = End.CollectedCoins +1;
		else
			End.CollectedCoins = End.CollectedCoins +2;
	   
		instance.PlayMoneySound();
		
	}
	
	
	/// <summary>
	/// Stores the position in Boom3Poz for the bonus popups. The first three calls create bombs
	/// (Bid 0 to 3). After that, Biid cycles 1, 2, 0, … and an existing bomb is moved, reactivated
	/// and renewed with Odnowa.
	/// </summary>
	public static void BomZiem (Vector3 poz, Quaternion rot)  {
		
		Boom3Poz = poz;
		
		if(instance.Bid <3) {
			var nowaBomba = (GameObject) Instantiate(instance.BombAObj, poz, rot);
			instance.BobmATab[instance.Bid] = nowaBomba;
			instance.BobmASkr[instance.Bid] = (BombaA) nowaBomba.GetComponent("BombaA");
			instance.Bid = instance.Bid +1;
		}
		
		if(instance.Bid >=3) {
			if(instance.Biid <2) instance.Biid = instance.Biid +1; else instance.Biid = 0;
			
			instance.BobmATab[instance.Biid].transform.position = poz;
			instance.BobmATab[instance.Biid].transform.rotation = rot;
			instance.BobmATab[instance.Biid].SetActive(true);
			instance.BobmASkr[instance.Biid].Odnowa();
		}
		
	}
	
	/// <summary>
	/// Alternates between Asource1 and Asource2 so quick pickups overlap instead of cutting each
	/// other off. Starting from 1, about 80 pickups raise the pitch to 1.4, and the next one drops
	/// it to 0.7.
	/// </summary>
	public virtual void PlayMoneySound ()  {
	 
		if(spundPichC<1.4f) spundPichC = spundPichC + 0.005f; else spundPichC = 0.7f; 
		
		if(monIdSound==0) {
		    monIdSound = monIdSound +1;
			 Asource1.clip = saundMoney;
		     Asource1.pitch = spundPichC;
		     
		     
		     Asource1.Play();
        } else {
      	        monIdSound = 0;
                   Asource2.clip = saundMoney;
                   Asource2.pitch = spundPichC;
                   Asource2.Play();
            
        }
        	 
 	}
 	
 	
 	//supun
 	
 	public virtual void SoundChrupp ()  {
		
		 // The integer Random.Range(1,3) gives 1 or 2, so only the first two crunch clips are
		 // picked, each on its own source.
		 var Rand = Random.Range(1, 3);
		
		if(Rand == 1) {
			 
			Asource3.volume = 1;
			 Asource3.clip = sound1Chrup;
			Asource3.pitch = Random.Range(0.98f,1.43f);
			 
			
			 Asource3.Play();
			 
		}
		
		else if(Rand == 2) {
			 
			 
			
			 Asource4.volume = 1;	 
			Asource4.clip = sound2Chrup;
			Asource4.pitch = Random.Range(0.98f,1.43f);
			
			
			 Asource4.Play();
			 
		}
		
	}
	
	
	public static void SoundPokol (AudioClip x )  {
		
	 
		
		// Spreads clips over Asource3, 2 and 1 with a random pitch of 0.98–1.43 so overlapping
		// sounds are not cut off.
		if(instance.soundIID <3) instance.soundIID = instance.soundIID +1;else instance.soundIID =0;
		
		
		if(instance.soundIID == 0) {
			Asource3.clip = x;
			Asource3.pitch = Random.Range(0.98f,1.43f);
			 
			
			 Asource3.Play();
			
		}
		else if(instance.soundIID == 1) {
			
			Asource2.clip= x;
			Asource2.pitch = Random.Range(0.98f,1.43f);
			Asource2.Play();
			
		}
		else if(instance.soundIID == 2) {
			
			
			Asource1.clip= x;
			 
			Asource1.pitch = Random.Range(0.98f,1.43f);
			
			Asource1.Play();
		}
		
		
	}
	
	
	
	
	
	
	
	
	
	

	
	public virtual void Endless ()  {
		
		 
		
		// Spawns at most one floor per frame, and only while the player is within odlGPow of the
		// bottom slot.
		if(StrEndles==true) {
			if(odlG<odlGPow) {
				 
				SpamowanieDomu();
			}
		}
		
		
		 
	}
	
	
	public virtual void SpamowanieDomu ()  {
		
		 
		
		// The oldest of the six remembered floors is switched off before the new floor is chosen,
		// which keeps at most about six floors active.
		if(Dom_Old1[0]==1) StartCoroutine(WylaczenieZestaw1(Dom_Old1[1]));
		
		
		
		
		float idDomZes1 = 0;
		int ARR1;
		
		// Reaching KasynoPiOld (outside set 2) gives a casino floor with pool id 16 and schedules
		// the next one 55 floors later. KasynoId moves on and wraps to 0 once it is above 13.
		if(numerPietra == KasynoPiOld && DomkiZestaw !=2) {
			KasynoPiOld = (int)(numerPietra + CoIlePieKasyno);
		    
		    if(KasynoId >13) KasynoId = 0; else KasynoId++;
		    
		    idDomZes1 = 16;
			
			Kasyno = true;

       }
		else {
			
			
			if(DomkiZestaw==1) {
				if(MetalNalicz>0) MetalNalicz--;
		       
		       // Once the current interior has used up its floors, a new one is drawn before the
		       // floor id is picked.
		       if(IloscPozWnetrz <=0) {
		            losuj = true;
		             
		            	LosojWnetrzePoziom();
                }
		       
		       
		       
		        
		       
		        
		         
		       // Picks a random id 1–7 not among the last six floors. Six history slots cannot
		       // cover seven ids, so the loop always ends.
		       if(WnetrzaId !=9 && WnetrzaId!=10)
		       while(true) {
				
				    ARR1 = Random.Range(0,8);
                   if(ARR1!=0 && Dom_Old1[1] != ARR1 && Dom_Old2[1] != ARR1 &&    Dom_Old3[1] != ARR1 && Dom_Old4[1] != ARR1 &&    Dom_Old5[1] != ARR1 && Dom_Old6[1] != ARR1) {
				       idDomZes1 = ARR1;
				       
				       break;
                   }
			     } else {
			     	
			     	       
		       
		        
		        // Metal interior 9 or 10 with the countdown used up gives metal floor 18 or 17 and
		        // restarts the count at 12.
		        if( WnetrzaId==9 && MetalNalicz <1) {
                     idDomZes1 = 18;
                     MetalNalicz = 12;
		        }
                else if (WnetrzaId==10 && MetalNalicz <1) {
                     MetalNalicz = 12;
                     idDomZes1 = 17;
                }
                
               else if (WnetrzaId==9 || WnetrzaId==10) {
               	if(IloscPozWnetrz <=0) {
		            losuj = true;
		             
		            	LosojWnetrzePoziom();
                }
               	
               	
               	

			
				
                
               	while(true) {
				
				    ARR1 = Random.Range(0,8);
                   if(ARR1!=0 && Dom_Old1[1] != ARR1 && Dom_Old2[1] != ARR1 &&    Dom_Old3[1] != ARR1 && Dom_Old4[1] != ARR1 &&    Dom_Old5[1] != ARR1 && Dom_Old6[1] != ARR1) {
				       idDomZes1 = ARR1;
				       
				       break;
                   }
			     }
                   
				
				
				
               }
               	
               		
               
               
               }
		       
		       
		        
		        
		        
		        
				
			}

		 
			
			
			
			
			
			
			
				
			    
			
			
	
			else if(DomkiZestaw==2) {  while(true) {
				
				    // Set 2 picks ids 8–14 the same way. Seven ids against six history slots
				    // always leave one free.
				    ARR1 = Random.Range(8,15);
                   if(ARR1!=0 && Dom_Old1[1] != ARR1 && Dom_Old2[1] != ARR1 &&    Dom_Old3[1] != ARR1 && Dom_Old4[1] != ARR1 &&    Dom_Old5[1] != ARR1 && Dom_Old6[1] != ARR1) {
				       idDomZes1 = ARR1;
				       
				       
				       break;
                   }
			     }
			
			 }
			else if(DomkiZestaw==3) { 
				// Set 3 gives the single floor 15 and switches straight back to set 1.
				idDomZes1 = 15; DomkiZestaw = 1;
			
			}
			
			 
			
		}
		
		
		
		
		 
		
		
		// Moves a missed casino slot forward. If numerPietra passed KasynoPiOld by more than 4
		// (for example during set 2), then at floor 60 with KasynoPiOld 55 the next casino becomes
		// 115.
		if(numerPietra-4>KasynoPiOld)
			KasynoPiOld = (int)(numerPietra + CoIlePieKasyno);
		
		
		// Moves the history along. The new id goes into Dom_Old6, and Dom_Old1 becomes the next
		// floor to be switched off.
		Dom_Old1[1] = Dom_Old2[1];
		Dom_Old2[1] = Dom_Old3[1];
		Dom_Old3[1] = Dom_Old4[1];
		Dom_Old4[1] = Dom_Old5[1];
		Dom_Old5[1] = Dom_Old6[1];
		Dom_Old6[1] = (int)idDomZes1;
		
		
		
		
		
		SpamDomZestaw1( (int)idDomZes1);
		
		StrEndles = true;
		
		
		
	}
	

	
	
	/// <summary>
	/// Places a debris piece at pozSkr with zero velocity. One frame later the same piece is placed
	/// again at the then-current pozSkr. When wysr passes the last index it becomes 0 and only the
	/// second half places piece 0. With 10 pieces and wysr at 9: 10 &gt; 9, so wysr is 0.
	/// </summary>
	public virtual System.Collections.IEnumerator KurtSkr ()  {
		
		 
		
		wysr = wysr +1;
		
		float Rand = Random.Range(-0.2f,0.3f);
		
		if(wysr<=liczbaSkraw-1) {
			 
			
			skrawki[(int)wysr].SetActive(true);
			
			Vector3 pozTemp = skrawki[(int)wysr].transform.position;
			pozTemp.x =     		pozSkr.x;
			pozTemp.y =    pozSkr.y;
			skrawki[(int)wysr].transform.position = pozTemp;
			
			 
			
			skrawki[(int)wysr].GetComponent<Rigidbody>().velocity = Vector3.zero;
			
		}else wysr = 0;
		yield return null;
		
		if(wysr<=liczbaSkraw-1) {
			 
			
			
			
			skrawki[(int)wysr].SetActive(true);
			
			Vector3 pozTemp = skrawki[(int)wysr].transform.position;
			pozTemp.x =     pozSkr.x;
			pozTemp.y =    pozSkr.y;
			skrawki[(int)wysr].transform.position = pozTemp;
			 
			
			skrawki[(int)wysr].GetComponent<Rigidbody>().velocity = Vector3.zero;
		}else wysr = 0;
			
	}
	
	
	
	/// <summary>
	/// Each call adds 1 to End.DestructScore and 0.25 to destrScore, which SprawdzajDestrukcje
	/// turns into burst bonuses, then plays a crunch and releases debris.
	/// </summary>
	public virtual  void SpamujSkraw ()  {
		
			 
			
			End.DestructScore = End.DestructScore +1;
			destrScore = destrScore + 0.25f;
			
			
			SoundChrupp();
			
			
			
			StartCoroutine(KurtSkr());
	}
	
	 
	
	 
	
	
	
	 
	
	
	
	
	
	
	
	
	
	
	
	 
	
	
	
	
	
	/// <summary>
	/// Lets the floor's own Wylacz routine run for 0.1 s of scaled time before the object is
	/// deactivated.
	/// </summary>
	public virtual  System.Collections.IEnumerator WylaczenieZestaw1 (int x )  {
		  
		
		 
		
		DomyZestaw1S[x].wylacz = true;
		StartCoroutine(DomyZestaw1S[x].Wylacz());
		yield return new WaitForSeconds(0.1f);
		DomyZestaw1[x].SetActive(false);
		
		
	}
	
	
	
	
	
	
	
	
	
	
	
	/// <summary>
	/// Fills floor x with at most one main content, checked in this order: pre-casino or casino,
	/// rocket, magnet, Halk, money for set 2, and otherwise the current interior.
	/// prosJestZnalisione marks a floor already used, so later features are pushed back or skipped.
	/// Then the floor is placed at PozYKoniec.
	/// </summary>
	public virtual void SpamDomZestaw1 (int x )  {
		 
		
		
		
		bool RB = true;
		
	 
		 
		 
		 
		DomyZestaw1S[x].wylacz = false; 
		
	 
		
		
		bool prosJestZnalisione = false;
		
		// The floor just before a casino is flagged, except while basen is true.
		if(numerPietra == KasynoPiOld-1 && basen==false) {
			
			prosJestZnalisione = true;
			
			DomyZestaw1S[x].PrzedKasyno = true;
		}
		
		if(Kasyno==RB) {
			prosJestZnalisione = true;
			
			
			
			DomyZestaw1S[x].Kasyno = true;
			DomyZestaw1S[x].kasynoNr = KasynoId;
			
		}
		 
		 
		// A rocket floor is due. Metal floors 17 and 18 never take it. The next rocket is
		// scheduled 101 floors later.
		if(numerPietra==PietroRakieta && RakietaNaZawsze==RB
		    && x!=17 && x!=18) {
			
		
		PietroRakieta = CzestotliRakiet + numerPietra;
		
			if(mamRakieteFioletowa==false)
				DomyZestaw1S[x].RakietaZ=true;
			else
				DomyZestaw1S[x].RakietaF=true;
			
				prosJestZnalisione = true;
				
				
				
		}
		//MamMagnezNaZawsze
		if(numerPietra==OstMagnezPietro && MamMagnezNaZawsze==RB
		    && x!=17 && x!=18) {
			
			// If the floor is already used, the magnet moves two floors later, for example from 45
			// to 47. Otherwise this floor gets it and the next one is scheduled
			// czestotliwoscMagnezu floors on.
			if(prosJestZnalisione==RB)
				OstMagnezPietro = OstMagnezPietro +2;
			
			
			if(prosJestZnalisione==false) {
				OstMagnezPietro = czestotliwoscMagnezu + numerPietra;
				DomyZestaw1S[x].Magnez=true;
				
			}
			
			
			
			prosJestZnalisione = true;
			
		}
		 
		if(numerPietra == HalkPietro && HalkNaStale==RB
		    && x!=17 && x!=18) {
			
			// Same pushing rule as the magnet: an occupied floor moves Halk two floors later, and
			// a free one takes it and schedules the next after 83 floors.
			if(prosJestZnalisione==RB)
				HalkPietro = HalkPietro +2;
			
			if(prosJestZnalisione==false) {
				DomyZestaw1S[x].Halk=true;
				prosJestZnalisione = true;
				HalkPietro = numerPietra + HalkCzestotliwosc;
			}
			
			
			
			  
			
		}
		
		// A scheduled floor that went by without a match (for example, it fell on a metal floor)
		// is rescheduled once the count is more than 2 past it. With PietroRakieta 101, floor 104
		// moves it to 205.
		if(numerPietra -2 >  PietroRakieta && RakietaNaZawsze==RB	) {
			PietroRakieta = CzestotliRakiet + numerPietra;
		}
		
		if(numerPietra -2 >  OstMagnezPietro && MamMagnezNaZawsze==RB	)  {
			OstMagnezPietro = czestotliwoscMagnezu + numerPietra;
		}
		
		if(numerPietra -2 >  HalkPietro && HalkNaStale==RB	)  HalkPietro = numerPietra + HalkCzestotliwosc;
		
		
		  
		
		
		// Set-2 floors always carry money, and the interior below is skipped.
		if(DomkiZestaw==2) {
			prosJestZnalisione = true;
		 
			DomyZestaw1S[x].Kasa = true;
			
		}
		
		
		if(prosJestZnalisione==false) {
			
			   // Sets the one interior flag matching WnetrzaId. Interiors 9 and 10 both use
			   // Metalowe.
			   if(WnetrzaId ==0) DomyZestaw1S[x].Meble = true;
			   else if(WnetrzaId ==1) DomyZestaw1S[x].Wanna = true;
			   else if(WnetrzaId ==2) DomyZestaw1S[x].Policja = true;
			   else if(WnetrzaId ==3) DomyZestaw1S[x].BBabcia = true;
			   else if(WnetrzaId ==4) DomyZestaw1S[x].Kasa = true;
			   else if(WnetrzaId ==5) DomyZestaw1S[x].Lodowka = true;
			   else if(WnetrzaId ==6) DomyZestaw1S[x].Laser = true;
			   else if(WnetrzaId ==7) DomyZestaw1S[x].PolSkrz = true;
			   else if(WnetrzaId ==8) DomyZestaw1S[x].LaserPion = true;
			   else if(WnetrzaId ==9) DomyZestaw1S[x].Metalowe = true;
			   else if(WnetrzaId ==10) DomyZestaw1S[x].Metalowe = true;
			   else if(WnetrzaId ==11) DomyZestaw1S[x].HomerBol = true;
			   else if(WnetrzaId ==12) DomyZestaw1S[x].Ufo = true;
			   else if(WnetrzaId ==13) DomyZestaw1S[x].JetPuck = true;

		
		 
			
			
			
		}
		
		
		
		 
		
		 
		
		// Drops the floor onto the current bottom slot and centres it locally on x.
		Vector3 pozDomu = DomyZestaw1[x].transform.position;
		pozDomu.y = PozYKoniec;
		DomyZestaw1[x].transform.position = pozDomu;
		
		 
		Vector3 lokPozDomu = DomyZestaw1[x].transform.localPosition;
		lokPozDomu.x = 0;
		DomyZestaw1[x].transform.localPosition = lokPozDomu;
		 
		
		

		DomyZestaw1[x].SetActiveRecursively(true);
		
	 
		// Incremented only after the checks above, so those compare against the previous count.
		// After Restow's -1, the first floor's checks see -1 and its IdPietro becomes 0.
		numerPietra = numerPietra +1;
		
		 
		
		
		
		DomyZestaw1S[x].IdPietro = (int)numerPietra;
		
		 
		
		
		
		
		// Moves the slot down by this floor's length so the next floor attaches underneath.
		PozYKoniec -= DomyZestaw1S[x].dlugosc;
		

		odKiedyUfo++;
		odKiedyJetPuck++;
		 
		StrEndles = true;
		 
		
		DomyZestaw1S[x].resetGlob = true;
		
		StartCoroutine(DomyZestaw1S[x].Reset());
		
		
		
		
		if(Kasyno==RB) {
			Kasyno = false;
			
		}
		
		
		// Once this reaches 0 or below, the next SpamowanieDomu or Restow draws a new interior.
		IloscPozWnetrz -=1;
		
		
		
	}
	
	
	
	
	/// <summary>
	/// Single-use items 11–17 are applied once and cleared from both arrays, and Restow then saves
	/// the arrays. Item 21 also turns its flag off when not owned, while the other lasting unlocks
	/// only turn theirs on.
	/// </summary>
	public virtual void ObsKupionychRzeczy ()  {
		
		if(StorePlayerObj[11] == true) {
			WybranySPlayerObj[11] = false;
			StorePlayerObj[11] = false;
			Life = Life +1;
		}
		
		
		if(StorePlayerObj[12] == true) {
			WybranySPlayerObj[12] = false;
			StorePlayerObj[12] = false;
			Life = Life +3;
		}
		
		if(StorePlayerObj[13] == true) {
			WybranySPlayerObj[13] = false;
			StorePlayerObj[13] = false;
			Life = Life +5;
		}
		
		if(StorePlayerObj[14] == true) {
			WybranySPlayerObj[14] = false;
			StorePlayerObj[14] = false;
			DopalaczCzop = true;
		}
		
		if(StorePlayerObj[15] == true) {
			WybranySPlayerObj[15] = false;
			StorePlayerObj[15] = false;
			PodwajaczKasy = true;
		}
		
		if(StorePlayerObj[16] == true) {
			WybranySPlayerObj[16] = false;
			StorePlayerObj[16] = false;
			TeczaOn = true;
		}
		
		if(StorePlayerObj[17] == true) {
			WybranySPlayerObj[17] = false;
			StorePlayerObj[17] = false;
			PaczekOn = true;
		}
		
		
		
		
		if(StorePlayerObj[21] == true) MamMagnezNaZawsze = true; else  MamMagnezNaZawsze = false;
		if(StorePlayerObj[22] == true) RakietaNaZawsze = true;
		if(StorePlayerObj[23] == true)  { RakietaNaZawsze = true;    mamRakieteFioletowa = true; }
		
		if(StorePlayerObj[24] == true) HalkNaStale = true;
		if(StorePlayerObj[25] == true) { HalkNaStale = true;  HalkMagnez = true;}
		
		
		
		
		if(StorePlayerObj[26] == true) UfoOdbl = true;
		if(StorePlayerObj[27] == true) JetPuckOdbl = true;
		
		
		if(StorePlayerObj[18] == true) ExtraUfo = true;
		if(StorePlayerObj[19] == true) ExtraJetPuck = true;
		
		
	}
	
	/// <summary>
	/// Rebuilds a run: resets the helicopter, counters and flags, disables all floors, spawns the
	/// first six floors, and creates a player when needed. The waits split the work across frames.
	/// </summary>
	public virtual System.Collections.IEnumerator Restow ()  {
		  
		bool on = true;
		
		pomocReset=true;
		
		
		
		// An existing player is moved back to the spawn point and the camera holder's local y set
		// to 0.
		if(touch.Player!=null && Podstrona==4)  {
			PlayerInG.position = SpamPoz;
			Vector3 kamPoz = kamHolder.localPosition;
			kamPoz.y = 0;
			kamHolder.localPosition = kamPoz;
			
		}
				
		
		heliS.transform.position = heliPozPocz;
		
		HelikopSkr.dajFory = false;
		HelikopSkr.strzelam = false;
		 HelikopSkr.wylsowane = false;
		HelikopSkr.blokuj = false;
		
		
		numerPietra = -1;
		
		for(var x=0;x<=DomyZestaw1.Length-1;x++) StartCoroutine(WylaczenieZestaw1(x));
		
		
		// The first casino falls on floor 55, with a random variant 0–15.
		KasynoPiOld = CoIlePieKasyno;
		KasynoId = Random.Range(0,16);
		wKasynie = false;
		CzyBylUnityAds = false;
		BtnReviev.SetActive(false);
		
		HalkPietro = HalkCzestotliwosc;
		
		//MisjaSetup
		Mision2 =0;
		Mision3 = 0;
		Mision10 = 0;
		Mision11 = 0;
		Mision13 = 0;
		Mision14 = 0;
	  
		Mision22 = 0;
		Mision23 = 0;
		
		Mision25 = 0;
		
		MetalNalicz =12;
		
		odKiedyUfo = 0;
		odKiedyJetPuck = 0;
		
		OstMagnezPietro = czestotliwoscMagnezu;
		
		Wwodzie = false;
		
		PietroRakieta = CzestotliRakiet;
		
		BasId = 0;
		
		basen = true;
		
		MetalZID = 0;
		
		destrScore = 0;
		
		WnetrzaId =0;
		MebleZest1Id = 0;
		
		
		
		
		odlGPow = 5.5f;
		
		
		WSlowMo = false;
		
		TvKount = 0;
		WKostceWann = false;
		
		HalkSzal = false;
		TimeS = 0;
		ZdobKasyno =0;
		
		
		 CasinoLong = false;
		 CasinoFast = false;
		 CasClear  = false;
		 
		 PolicTrzy = false;
		 PolicPiec = false;
		
		
		Glowy();
		
		Kasyno = false;
		
		 HalkMagnez = false;
		 Halk = false;
		 
		 
		 Maly = false;
		 
		 
		 Pzabity = false;
		 
		 
		 pietro = 0;
		 hiyPolic = 0;
		 DomkiZestaw = 1;
		 RakietaPietro =100;
		 MamMagnez = false;
		 magPomocniczy = false;
		 
		 iloscRybWbas = 20;
		 iloscRybDuz = 3;
		 
		 BasId = 0;
		 MamTecze = false;
		 MamPaczka = false;
		 
		 
		 LiczydCzyMisja = false;
		 
		 JestUfo = false;
		 
		 if(UfoKontGame!=null) Destroy(UfoKontGame);
		 if(JetPuckObj!=null) Destroy(JetPuckObj);
		 if(prelJetPuck!=null) Destroy(prelJetPuck);
		 
		 
		
		// Uses up the single-use items before the arrays are saved below, so they are not applied
		// again next run.
		ObsKupionychRzeczy();  

		StrEndles = false;

		// Gives the WylaczenieZestaw1 routines their 0.1 s to deactivate floors before the same
		// pool objects are spawned again.
		yield return new WaitForSeconds(0.1f);
		
		
		 
		
			Save.SaveBoolArray("WybranySPlayerObj",WybranySPlayerObj);
			Save.SaveBoolArray("StorePlayerObj",StorePlayerObj);
				
		
		PozYKoniec = 0.2f;
		
		// Empties the history so the first six spawns compare against nothing.
		Dom_Old1[0]=-1;
		Dom_Old1[1]=-1;
		
		Dom_Old2[0]=-1;
		Dom_Old2[1]=-1;
		
		Dom_Old3[0]=-1;
		Dom_Old3[1]=-1;
		
		Dom_Old4[0]=-1;
		Dom_Old4[1]=-1;
		
		Dom_Old5[0]=-1;
		Dom_Old5[1]=-1;
		
		Dom_Old6[0]=-1;
		Dom_Old6[1]=-1;
		
		
		
		 
		
		//first
		SpamDomZestaw1(0);
		// The first six floors use ids 0–5 directly and are recorded by hand. Dom_Old1[0] = 1 lets
		// later spawns switch off the oldest one.
		Dom_Old1[0]= 1;
		Dom_Old1[1]= 0;
		// A new interior is drawn between the fixed floors whenever the current one has used up
		// its floors.
		if(IloscPozWnetrz <=0) {
		    losuj = true;
		    LosojWnetrzePoziom();
        }
		
		
		
		SpamDomZestaw1(1);
		Dom_Old2[0]= 1;
		Dom_Old2[1]= 1;
		if(IloscPozWnetrz <=0) {
		    losuj = true;
		    LosojWnetrzePoziom();
        }
		
		
		
		
		SpamDomZestaw1(2);
		Dom_Old3[0]= 1;
		Dom_Old3[1]= 2;
		if(IloscPozWnetrz <=0) {
		    losuj = true;
		    LosojWnetrzePoziom();
        }
		
		SpamDomZestaw1(3);
		Dom_Old4[0]= 1;
		Dom_Old4[1]= 3;
		if(IloscPozWnetrz <=0) {
		    losuj = true;
		    LosojWnetrzePoziom();
        }
		  
		SpamDomZestaw1(4);
		Dom_Old5[0]= 1;
		Dom_Old5[1]= 4;
		if(IloscPozWnetrz <=0) {
		    losuj = true;
		    LosojWnetrzePoziom();
        }
		
		SpamDomZestaw1(5);
		Dom_Old6[0]= 1;
		Dom_Old6[1]= 5;
		 
		
		// Parks the tracked position high so no floors spawn before the player reports its real
		// position.
		PozYou = new Vector3(0,1999,0);
		
		
		yield return new WaitForSeconds(0.3f);
		
		 
		
		// A new player is created only when none exists and intro is true. It is wired into touch
		// input, the camera follow and PlayerInG, and the camera goes back to its start position.
		if(touch.Player ==null && intro == on) {
			
			var play1 = (GameObject) Instantiate(Player, spawner.position, spawner.rotation);
			
			
			
			PlayerWgrze = play1;
			
			PlayerInG = play1.transform;
			
			
			touch.Player = (You)play1.GetComponent("You");
			
			
			KamSkr.targetTrans = play1.transform;
			
			
			kamHolder.position = pozKamery;
			Vector3 kamPoz = kamHolder.localPosition;
			kamPoz.y = 0;
			kamHolder.localPosition = kamPoz;
		
        }
		
		// Ends the reset. Resetowanie will not restart Restow until Reset is raised again.
		Reset = false;
		pomocReset=false;
		StrEndles = true;
		
		
		this.kosci[0].SetActive(false);
		this.kosci[1].SetActive(false);
		this.kosci[2].SetActive(false);
		
		 
	}
	
 
	
	/// <summary>
	/// Starts Restow once per Reset request, with pomocReset as the guard against doing it twice.
	/// </summary>
	public virtual void Resetowanie ()  {
		
		if(Reset==true) {
			 
			if(pomocReset==false) {
				StartCoroutine( Restow());
			}
		}
		 
	}
	
	 
	
	/// <summary>
	/// The heart shows Life+1. The three death pieces become physical and fly to Duszek over 0.8 s
	/// regardless of time scale, then hide. A new player is created there, wired to touch and
	/// camera, and sent "Odradzanie".
	/// </summary>
	public virtual System.Collections.IEnumerator Odradzanie ()  {
		
		
		

	 
	 	var newSerce = (GameObject) Instantiate(Serce, Duszek.transform.position, Duszek.transform.rotation);
		
		 
		
		newSerce.SendMessage("RobTo", Life+1);
		
		
		this.kosci[0].GetComponent<Rigidbody>().isKinematic = false;
		this.kosci[1].GetComponent<Rigidbody>().isKinematic = false;
		this.kosci[2].GetComponent<Rigidbody>().isKinematic = false;
		
		
		iTween.MoveTo (this.kosci[0], new Hashtable{{"y",Duszek.transform.position.y},{"x",Duszek.transform.position.x},{"z",Duszek.transform.position.z},{"time",0.8f},{"islocal",false},{"easetype","easeOutQuad"},{"ignoretimescale",true},  }  );
		iTween.MoveTo (this.kosci[1], new Hashtable{{"y",Duszek.transform.position.y},{"x",Duszek.transform.position.x},{"z",Duszek.transform.position.z},{"time",0.8f},{"islocal",false},{"easetype","easeOutQuad"},{"ignoretimescale",true},  }  );
		iTween.MoveTo (this.kosci[2], new Hashtable{{"y",Duszek.transform.position.y},{"x",Duszek.transform.position.x},{"z",Duszek.transform.position.z},{"time",0.8f},{"islocal",false},{"easetype","easeOutQuad"},{"ignoretimescale",true},  }  );
		
		
		yield return new WaitForSeconds(0.8f);
		this.kosci[0].SetActive(false);
		this.kosci[1].SetActive(false);
		this.kosci[2].SetActive(false);
		
		var Player1 = (GameObject) Instantiate(Player, Duszek.transform.position, Duszek.transform.rotation);
	
		
		PlayerWgrze = Player1;
		
		PlayerInG = Player1.transform;
		
		touch.Player = (You)Player1.GetComponent("You"); 
		
		KamSkr.targetTrans = Player1.transform;
		
		
		
		Player1.SendMessage("Odradzanie");
	}
	
	 
	
	
	/// <summary>
	/// Gathers the death pieces at Duszek (with no gravity in water), shows them after a short
	/// wait, and after 2 s either spends a life to respawn or offers the ad revive before ending
	/// the run.
	/// </summary>
	public virtual System.Collections.IEnumerator Zabity ()  {
		
		bool on = true;
		
		Pzabity = true;
		
		iTween.Stop(this.kosci[0]);
		iTween.Stop(this.kosci[1]);
		iTween.Stop(this.kosci[2]);
		
		this.kosci[0].transform.position = Duszek.transform.position;
		
		this.kosci[1].transform.position = Duszek.transform.position;
		
		this.kosci[2].transform.position = Duszek.transform.position;
		
		if(Wwodzie==true) {
			
			this.kosci[0].GetComponent<Rigidbody>().useGravity = false;
			this.kosci[1].GetComponent<Rigidbody>().useGravity = false;
			this.kosci[2].GetComponent<Rigidbody>().useGravity = false;
		}else{
			this.kosci[0].GetComponent<Rigidbody>().useGravity = true;
			this.kosci[1].GetComponent<Rigidbody>().useGravity = true;
			this.kosci[2].GetComponent<Rigidbody>().useGravity = true;
		}
		
		
		
		
		
		
		
		
		
		yield return new WaitForSeconds(0.01f);
		this.kosci[0].SetActive(true);
		this.kosci[1].SetActive(true);
		this.kosci[2].SetActive(true);
		
		
		yield return new WaitForSeconds(2);
		
		
		print("Tuuuuu");
		
		
		if(Life>0) {
			
			Life =Life -1;
			
			StartCoroutine(Odradzanie());
			
			
		}else {
			
			bool CzyOdradzamPoReklamie = false;
			
			
			
			// Asks the ad script to refresh ADisReady before it is read below.
			ObslMenuS.AndroidSkd.MyUnityAdsSkr.isAdReady();
			
			
			
			
			
			
			 
			
			
			// The revive is offered only when an ad is ready, none was used this run, NaliczajGry
			// is even (4 yes, 5 no) and ads are not disabled.
			if( ObslMenuS.AndroidSkd.MyUnityAdsSkr.ADisReady==true && CzyBylUnityAds==false
			    && NaliczajGry%2==0 && ObslMenuS.AndroidSkd.ReklWylaczone==false

			    
			    ) {
				
				BtnReviev.SetActive(true);
				
				
				
				
				float RevTime = 100;
				
 
				
				
				
				
				
				// About 100 steps of at least 0.01 s each. The fill goes from 1 down to 0, so
				// RevTime 50 shows 0.5. A reward flag during the countdown starts the respawn.
				while(RevTime>0 ) {
					
					yield return new WaitForSeconds(0.01f);
					
					SercelPrel.fillAmount = RevTime / 100;
					
					
				
					
					
					
					if( ObslMenuS.AndroidSkd.MyUnityAdsSkr.Nagroda==true ) {
						
						ObslMenuS.AndroidSkd.MyUnityAdsSkr.Nagroda = false;
						
						
						 CzyOdradzamPoReklamie = true;
						
						
						BtnReviev.SetActive(false);
						
						
						CzyBylUnityAds = true;
						
						
						
						
						
						StartCoroutine(Odradzanie());
						
						
						
						
						
					}
					
					
					
					RevTime--;
					
				}
				
				
				
				
			}
			
			
			
			BtnReviev.SetActive(false);
			
			
			
			
			
			// Without an ad revive the run ends and the death pieces are hidden.
			if(CzyOdradzamPoReklamie==false) {
			
			
			KWyjscie();
			
			
			
			
			this.kosci[0].SetActive(false);
			this.kosci[1].SetActive(false);
			this.kosci[2].SetActive(false);
			
		 
			
		}
		
		
		
		}
	}
	
	 
	
	
	/// <summary>
	/// Records the floor reached and switches to page 5, which PodstronyObsl handles on a later
	/// frame. It also tells End to recalculate and switches off the rainbow bonus.
	/// </summary>
	public virtual void KWyjscie ()  {
		
		
		
		bool On = true;
		
		
		BtnReviev.SetActive(false);
		
		 
		
		FloorAchivd = pietro;
		Podstrona = 5;
		EndS.przelicz = true;
		
		
	 
		if(TeczaOn==On) {
		TeczaOn = false; }
		 
		
	}
	
	
	 
	
	
	
	
	
	
	
	 
	 
	 
	
	public virtual void  Main ()  { }
}
