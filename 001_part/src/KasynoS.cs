/*
 * Tracks a casino round: seconds spent inside, targets left and whether the safe is broken. It
 * reports to the Org component found in Awake. Resetowane restores the counters and plays the safe
 * reset. OtwSej counts the win, checks mission 15, opens the safe and then hides each Guma object
 * in turn. NaWyjscie turns the results into the CasClear, CasinoFast and CasinoLong flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class KasynoS : MonoBehaviour
{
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

	public virtual void Awake()
	{
		OrgObj = GameObject.Find("Org");
		OrgSkr = (Org)OrgObj.GetComponent(typeof(Org));
		// IloscWszystki is the full target count that Resetowane copies back into IloscDoRozw.
		ZarowkiLiczb = Zarowki.Length;
		IloscWszystki = KulZeton.Length;
	}

	public virtual void Update()
	{
	}

	public virtual void NaWyjscie()
	{
		// A clear counts once: no targets left, the safe broken and CasClear still false. It is
		// fast only below 6 seconds, so timeS 5 qualifies and 6 does not. CasinoLong is set even
		// without a clear.
		if (IloscDoRozw == 0 && !OrgSkr.CasClear && rozbitySejf)
		{
			OrgSkr.CasClear = true;
			if (timeS < 6)
			{
				OrgSkr.CasinoFast = true;
			}
		}
		if (timeS > 30)
		{
			OrgSkr.CasinoLong = true;
		}
	}

	public virtual IEnumerator CzasLicze()
	{
		// While an earlier call is in its one-second wait, a is true, so timeS rises at most once
		// per second.
		if (WSrodku && !a)
		{
			timeS++;
			a = true;
			yield return new WaitForSeconds(1f);
			a = false;
		}
	}

	public virtual void Resetowane()
	{
		a = false;
		timeS = 0;
		WSrodku = false;
		Wychodze = false;
		IloscDoRozw = IloscWszystki;
		wlacznikKulki.wlaczony = false;
		WylacznikKulki.wlaczony = false;
		ZarRozb = 0f;
		rozbitySejf = false;
		sejfKasyno.GetComponent<Animation>().Play("sejfReset");
	}

	public virtual void WylaczF()
	{
		ZarRozb = 0f;
		gameObject.SetActive(false);
	}

	public virtual IEnumerator OtwSej()
	{
		bool misjaZaliczona = false;
		OrgSkr.ZdobKasyno++;
		for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length - 1; i++)
		{
			if (Achiv.instance.WylosowaneMis[i] == 15 && !Achiv.instance.MisjeDoOsiag[15] && !misjaZaliczona)
			{
				Mision15();
				misjaZaliczona = true;
			}
		}
		rozbitySejf = true;
		sejfKasyno.GetComponent<Animation>().Play("sejfAnimm");
		yield return new WaitForSeconds(3f);
		for (int k = 0; k <= GumaObj.Length - 1; k++)
		{
			yield return new WaitForSeconds(0.2f);
			// GumaSkr is read at GumaObj's index, so both arrays need the same length and order.
			GumaSkr[k].MyKol.enabled = false;
			GumaObj[k].SendMessage("Chowak");
		}
	}

	public virtual void Mision15()
	{
		if (Org.instance.ZdobKasyno >= 2)
		{
			Achiv.instance.MisjeDoOsiag[15] = true;
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}
}
