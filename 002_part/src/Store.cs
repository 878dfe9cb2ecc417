/*
 * Backs a store screen: it holds inspector references to its panels, buttons, price labels, lock
 * overlays and sounds, plus per-item text tables indexed by item id. Awake fills the title and
 * description for each item and restores three saved social-click flags. Jezyk only raises the
 * Odswiez flag and leaves any redraw to whatever reads that flag.
 */
using UnityEngine;

[System.Serializable]
public partial class Store : MonoBehaviour {
	public  Org OrgS;

	/// <summary>
	/// The unary plus changes nothing, so PodstrId and PlaIdW both start at 1, while WybrId starts
	/// at 0.
	/// </summary>
	public  int WybrId = 0,PodstrId=+1,PlaIdW=+1;

	public int PlayerId=1;
	public  GameObject PlayerKont; 
	public GameObject PowerUps;
	public GameObject Upgrades;
	public GameObject BankIos;
	public GameObject BankAndroid;
	public GameObject TloCena;
	public GameObject btnRight;
	public GameObject btnLight;
	public GameObject infoBtn;
	public GameObject PlyerListfa;
	public GameObject bbtnRight;
	public GameObject bbtnLeft;
	public GameObject ZaslepkaRight;
	public GameObject ZaslepkaLefy;
	public GameObject ASource;
	public AudioClip CashSound;
	public AudioClip Error;

	public UISprite Tlo1;
	public UISprite Tlo2;
	public UISprite Tlo3;
	public UISprite Tlo4 ;

	public Color ColorNiez;

	public GameObject Prostokat;
	/// <summary>
	/// All five flags start false and are public, so their values can also be set from the
	/// inspector or from other code.
	/// </summary>
	public bool Wprzod = false, WTyl = false, Kup = false, Select = false, info = false;
	public GameObject OpisObj;

	/// <summary>
	/// Awake writes these two arrays by index up to 27, so their inspector length must be at least
	/// 28, or Awake throws IndexOutOfRangeException at the first write past the end.
	/// </summary>
	public string[] ObjOpis;
	public string[] ObjTytul;
	public float[] PlayerCenaObj ;
	public float[] CenaUnlockLevelsTab ;
	public float[] CenaAndroidUnlockLevelsTab ;
	public int[] PlayerLevelObj ;
	
	
	public GameObject BtnKupObj;
	public GameObject BtnSelectObj;
	public GameObject GotIt;
	public GameObject KupLebel;
	public UILabel KupCena;
	public GameObject UnlockEarly;
	public GameObject UnlockErlAndroid;
	public UILabel cenaUnlockEarly; public UILabel cenaUnlockEarlyAndroid;
	public GameObject UnlockMision;

	public GameObject LExpLock;

	public UILabel LExpLoxkLebel;



	public UILabel OpisLabel;
	public UILabel TytulLabel;

	/// <summary>
	/// The starting values 1, 11 and 21 match the first index of each text block that Awake fills:
	/// 1–10 for outfits and hats, 11–19 for single-use items, and 21–27 for rides and elixirs. The
	/// value 32 lies beyond the last index filled here.
	/// </summary>
	private int LastIdWybrany1 = 1, LastIdWybrany2 = 11, LastIdWybrany3 = 21, LastIdWybrany4 = 32;
	
	public bool Odswiez;

	public bool KliknietyFacebook;
	public bool KliknietyTwiter;
	public bool kliknietyYoutube;

	public GameObject[] Gwiazdki;

	public GameObject panel1;
	public GameObject panel2;
	public GameObject panel3;

	/// <summary>
	/// Unity calls Awake once when the object loads and before any Start, so the text tables are
	/// filled before anything started later reads them. Indexes 0 and 20 are never assigned and
	/// keep whatever the inspector holds. The descriptions for items 7–10, 18, 19, 26 and 27 end
	/// with the mission-unlock notice, so that notice appears only in the text and nowhere else in
	/// this code.
	/// </summary>
	public virtual void Awake() {
		this.ObjTytul[1] = "Classic";
		this.ObjOpis[1] = "The classic outfit with many hidden pockets, handy to hide a stash of gold coins.";
		
		this.ObjTytul[2] = "Afro";
		this.ObjOpis[2] = "Express yourself! Show your funky twisted soul.";
		
		this.ObjTytul[3] = "Punk";
		this.ObjOpis[3] = "What a combination of color and shape! Get everyoneâ€™s attention. Yeah baby...you are ready to roll.";
		
		this.ObjTytul[4] = "Bunny";
		this.ObjOpis[4] = "Bunny Beanies are the cutest accessories this year! Do you have your already?";
		
		this.ObjTytul[5] = "Cat ears";
		this.ObjOpis[5] = "Meow! Sweet and fluffy cat inspired cap. You will be cute! I swear";

		this.ObjTytul[6] = "Stylish" ;
		this.ObjOpis[6] = "OMG is this a hipster hat?";
		
		this.ObjTytul[7] = "Pirate";
		this.ObjOpis[7] = "So you wanna be a mighty pirate? OK then, but remember that costume may not be appropriate for formal events! Completing missions is necessary to unlock this item";

		this.ObjTytul[8] = "Crocodile" ;
		this.ObjOpis[8] = "This mask lets you be the wildest person in the city!!! So..how does that sound to you? Completing missions is necessary to unlock this item";
		
		this.ObjTytul[9] = "Mexican";
		this.ObjOpis[9] = "An authentic wide brim straw sombrero. Comes with a Tequila Shot! Completing missions is necessary to unlock this item";
		
		this.ObjTytul[10] = "Horse" ;
		this.ObjOpis[10] = "Go ahead, buy it. You know you want this mask! Oh, there is one more thing... You could also use it to beg for sweet sugar cubes. Completing missions is necessary to unlock this item";
		
		this.ObjTytul[11] = "Safe life";
		this.ObjOpis[11] = "One extra live because everybody can be wrong at least once.";
		
		this.ObjTytul[12] =  "Safe life";
		this.ObjOpis[12] = "Three are better than one. Everyone knows that!";
		
		this.ObjTytul[13] = "Safe life" ;
		this.ObjOpis[13] = "5 extra lives for your gaming marathon.";
		
		this.ObjTytul[14] = "Rocket blast";
		this.ObjOpis[14] = "Gives you a head start! (Single use)";
		
		this.ObjTytul[15] = "Money doubler";
		this.ObjOpis[15] = "All coins will be worth twice as much during single play. Single use" ;
		
		this.ObjTytul[16] = "Rainbow Trail";
		this.ObjOpis[16] = "Leave a pretty looking trail of rainbow behind you! Sweet! Single use";

		this.ObjTytul[17] = "Donut Trail";
		this.ObjOpis[17] = "Leave a trail of sweet donuts behind you! Om nom nom! Single use";
		
		this.ObjTytul[18] = "Extra ammo";
		this.ObjOpis[18] = "Gives you extra ammo for UFO's weapon. Single use.Completing missions is necessary to unlock this item";
		
		this.ObjTytul[19] = "Extra Fuel" ;
		this.ObjOpis[19] = "It can be used in your jetpack. Extra fuel keeps you from having to walk much longer! (Single use).Completing missions is necessary to unlock this item";
		
		this.ObjTytul[21] = "Money Magnet";
		this.ObjOpis[21] = "Attracts all coins nearby easily and effortlessly." ;

		this.ObjTytul[22] = "Rocket";
		this.ObjOpis[22] =" It's a crazy ride. You baby and I!" ;
		
		this.ObjTytul[23] =  "Super Rocket";
		this.ObjOpis[23] = "Even more crazy ride with Money Magnet attached!";
		
		this.ObjTytul[24] = "Green Elixir";
		this.ObjOpis[24] = "Become the strongest person on Earth and beyond...just like that!";
		
		this.ObjTytul[25] ="Gold Elixir" ;
		this.ObjOpis[25] = "Become the strongest person who attract coins!";
		
		this.ObjTytul[26] = "UFO";
		this.ObjOpis[26] = "Do you believe in UFOs? The truth is out here... Completing missions is necessary to unlock this item";
		
		this.ObjTytul[27] =  "Jetpack";
		this.ObjOpis[27] ="Ever wonder what it feels like to move through the air? Now you got the chance! Completing missions is necessary to unlock this item";

		// The saved keys match the field names exactly, including the lowercase k in the third
		// key. Renaming a key would lose flags that were saved earlier.
		this.KliknietyFacebook = Load.LoadBool("KliknietyFacebook");
		this.KliknietyTwiter = Load.LoadBool("KliknietyTwiter");
		this.kliknietyYoutube = Load.LoadBool("kliknietyYoutube");
	}

	/// <summary>
	/// The item texts above exist in English only, so a language change just redraws the item
	/// shown.
	/// </summary>
	public virtual void Jezyk(int id) {
		// The id argument is ignored, so every call has the same effect whatever language is
		// passed.
		Odswiez = true;
	}
}
