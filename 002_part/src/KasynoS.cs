/*
 * Holds the state of one casino room: the remaining count, the broken safe and the seconds spent
 * inside. It sets Org flags when the player leaves. Awake caches Org and the totals, Resetowane
 * restores a fresh room, and OtwSej plays the safe opening.
 */
using UnityEngine;
using System.Collections;

public class KasynoS : MonoBehaviour {
	public bool reset;
	public bool wylacz;
	public GameObject[] Zarowki;
	public zarowka[] ZarokwiSkr;
	public GameObject[] KulZeton;
	private kulSciana[] KulZetonSkr; 
	public GameObject[] Atom;
	private KulkAtom[] AtomSkr;
	public wlacznikKulki wlacznikKulki;
	public WylacznikUlki WylacznikKulki;
	public float ZarowkiLiczb;
	public float ZarRozb;
	public GameObject sejfKasyno;
	public bool rozbitySejf;
	public GameObject[] GumaObj; 
	public Guma[] GumaSkr;
	public bool WSrodku;
	public bool Wychodze;
	public int IloscWszystki;
	public int IloscDoRozw;
	public bool a;
	public int timeS;
	public GameObject OrgObj;
	public Org OrgSkr;

	public void Awake () {
		OrgObj = GameObject.Find("Org");
		OrgSkr = (Org) OrgObj.GetComponent (typeof(Org));		
		ZarowkiLiczb = Zarowki.Length;		
		IloscWszystki = KulZeton.Length;
	} 
	// Update is called once per frame
	public void Update () {
	}
	public void NaWyjscie () {
		if (IloscDoRozw == 0 && !(OrgSkr.CasClear) && rozbitySejf == true) {
			// CasClear is set once, and only after everything is cleared and the safe is broken. A
			// time under 6 also earns CasinoFast, so timeS = 5 does and 6 does not. CasinoLong
			// depends only on timeS exceeding 30.
			if (timeS < 6) {
				OrgSkr.CasinoFast = true; 
			}
			OrgSkr.CasClear = true;
		}
		if (timeS > 30) {
			OrgSkr.CasinoLong = true;
		}
	}
	public IEnumerator CzasLicze () {
		// `a` stays true for one second, so repeated starts within that window add nothing, and
		// one started call adds at most one.
		if (WSrodku == true && !(a)) {
			timeS++;
			a=true;
			yield return new WaitForSeconds (1);
			a=false;
		}
	}
	public void Resetowane(){
		a=false;
		timeS = 0;
		WSrodku = false;
		Wychodze = false;
		IloscDoRozw = IloscWszystki;
		wlacznikKulki.wlaczony = false;
		WylacznikKulki.wlaczony = false;
		ZarRozb = 0;
		rozbitySejf = false;
		sejfKasyno.GetComponent<Animation>().Play("sejfReset");
	}
	public void WylaczF () {
		ZarRozb = 0;
		gameObject.SetActive(false);
	}
	public IEnumerator OtwSej(){ 
		OrgSkr.ZdobKasyno += 1;
		bool zrobiony = false;
		// `zrobiony` makes Mision15 run at most once, even if mission 15 was drawn more than once.
		for (int z = 0; z <= Achiv.instance.WylosowaneMis.Length - 1; z++) {
			if (Achiv.instance.WylosowaneMis [z] == 15 
			    && !Achiv.instance.MisjeDoOsiag [15] && !zrobiony) {
				Mision15 ();
				zrobiony = true;
			}
		}
		rozbitySejf = true;		
		sejfKasyno.GetComponent<Animation>().Play("sejfAnimm");		
		yield return new WaitForSeconds (3);
		// After the 3 s safe animation, each Guma has its collider disabled and receives "Chowak",
		// 0.2 s apart. GumaSkr needs at least as many entries as GumaObj.
		if (GumaObj.Length > 0) {
				for(int x = 0; x <= GumaObj.Length - 1 ;x++){
					yield return new WaitForSeconds (0.2f);
					GumaSkr[x].MyKol.enabled = false;
					GumaObj[x].SendMessage("Chowak");
				}		
		}
	}
	public void Mision15(){
		if (Org.instance.ZdobKasyno >= 2) {
			Achiv.instance.MisjeDoOsiag[15] = true;
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}
}
