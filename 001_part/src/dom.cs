/*
 * Drives one numbered level object through activation and shutdown cycles. Awake caches the
 * component scripts of the child arrays and hides every listed object. The Reset coroutine runs
 * only while resetGlob is set: it re-anchors objElem, then shows or instantiates every feature
 * whose flag is set, spawning shared prefabs and rotating their indices through the Org component
 * in OrgSkr. Wylacz, gated by wylacz, clears those flags and hides or destroys what Reset
 * produced, so flags must be set again before the next Reset. Every frame, Update checks the coin
 * counter and floor contact to award a bonus or reset Org's streak.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

[Serializable]
public class dom : MonoBehaviour
{

    public float dlugosc;

	/// <summary>
	/// One-shot gate for Reset: nothing happens unless it is true, and Reset clears it at once, so
	/// each reset needs it set again.
	/// </summary>
	public bool resetGlob;
	public bool reset;
	/// <summary>
	/// One-shot gate for Wylacz, cleared at the start of that coroutine in the same way.
	/// </summary>
	public bool wylacz;
    /// <summary>
    /// Paired by index with ObjCosSLod, which Awake fills; Reset walks both arrays with the same i,
    /// so their order and length must match.
    /// </summary>
    public GameObject[] ObjCosLod;
    public Cos[] ObjCosSLod;
    public GameObject[] ObjLaser;
    public Cos[] ObjLaserS;
    public GameObject[] Babcia;
    public BabciaN[] BabciaSkr;
    public GameObject[] Polic;
    public Pol[] PoliSkr;
    public GameObject[] MonPack;
	public moneyPack[] MonPackSkr;
	/// <summary>
	/// Anchor for everything Reset instantiates: each spawned set is placed at its position and
	/// most are parented to it.
	/// </summary>
	public Transform objElem;

	public GameObject[] Obiekt;

    public GameObject[] HomerObj;

    public bool Meble;
    public GameObject MebleObj;

    public bool Wanna;
    public GameObject WannaObj;

    public bool Policja;
    public GameObject PolicjaObj;

    public bool BBabcia;
    public GameObject BBabciaObj;



    public GameObject KasaRakiet;
    public bool KasaDomRak;
    
	public bool Kasa;
    public GameObject KasaObj;

    public bool Lodowka;
    public GameObject LodowkaObj;

    public bool LaserPion;
    public GameObject LaserPionObj;

    public bool Laser;
    public GameObject LaserObj;

    public bool Magnez;
    public GameObject MagnezObj;

    public bool Halk;
    public GameObject HalkObj;
    public Cos HalkSkr;
    public tk2dSprite HalkSkrSpr;
    public GameObject HalkMTlo;


    public int IdPietro;

    public float IloscMonet;
    public bool podlogaDotknieta;
    /// <summary>
    /// Set in Awake from the object count of the money packs; Reset copies it into LiczbaMonetTemp,
    /// which SprawdzajCzyBonus treats as coins still to collect.
    /// </summary>
    public float LiczbaMonet;
    public float LiczbaMonetTemp;
    public bool bonus;
    public GameObject[] bonusEx;
    public bonusP[] bonusExS;
    public float pozBonus;
    /// <summary>
    /// Must be true for Bonus to fire; Bonus sets it to false, and nothing in this class sets it
    /// back.
    /// </summary>
    public bool dawaj;
	/// <summary>
	/// Latches a miss so Org.EcxNal is zeroed only once until Reset clears it.
	/// </summary>
	public bool skucha;


    public GameObject RakietaZObj;
    public GameObject RakietaFObj;
    public bool RakietaZ;
    public bool RakietaF;

    public GameObject TlaObj;

    public tk2dTextMesh NumrText;
    public tk2dTextMesh rekordText;
    public bool Rekord;
    public GameObject RekordObj;


    public GameObject KasynoObjX;
    public GameObject[] KasynoObj;
    public bool Kasyno;
    public bool KasynoSkr;
    /// <summary>
    /// Index into KasynoObj used on the casino branch of Reset; it must be within that array.
    /// </summary>
    public int kasynoNr;

    public bool PrzedKasyno;
    public GameObject PrzedKasynoObj;


    public Transform MonKont;
    public bool PolSkrz;
    public GameObject PolStrzObj;


    public GameObject MebleZst;
	public Org OrgSkr;


    public bool Metalowe;
    public GameObject MetaloweObj;



    public GameObject HomerZst;
    public bool HomerBol;


    public bool Ufo;
    public GameObject UfoObj;
    /// <summary>
    /// Frame counter for the UFO texture wait in Reset; the wait gives up once it passes 50.
    /// </summary>
    public int klatki;


    public bool NormPokoj;
    public GameObject JetPRoom;
    public bool JetPuck;

	
	/// <summary>
	/// Caches each child's script and hides the child, so nothing is visible until a Reset turns
	/// features on.
	/// </summary>
	public virtual void  Awake (){

	
		// Default of 100 keeps the bonus check (which fires at 0 or below) from triggering when
		// there are no money packs.
		LiczbaMonetTemp = 100;

		if(ObjCosLod.Length>0){
			ObjCosSLod = new Cos[ObjCosLod.Length];
			for(int i=0;i<=ObjCosLod.Length-1;i++){
				ObjCosSLod[i] = (Cos)(ObjCosLod[i].GetComponent(typeof(Cos)));
				ObjCosLod[i].SetActive(false);
				Wanna = false;
			}
		}

		if(ObjLaser.Length>0){
			ObjLaserS = new Cos[ObjLaser.Length];
			for(int i=0;i<=ObjLaser.Length-1;i++){
				ObjLaserS[i] = (Cos)(ObjLaser[i].GetComponent(typeof(Cos)));
				ObjLaser[i].SetActive(false);
				Wanna = false;
			}
		}

        if (Babcia.Length > 0)
        {
            BabciaSkr = new BabciaN[Babcia.Length];
            for (int i = 0; i <= Babcia.Length - 1; i++)
            {
                BabciaSkr[i] = (BabciaN)(Babcia[i].GetComponent(typeof(BabciaN)));
                Babcia[i].SetActive(false);
                BBabcia = false;
            }
        }

        if (Polic.Length > 0)
        {
            PoliSkr = new Pol[Polic.Length];
            for (int i = 0; i <= Polic.Length - 1; i++)
            {
                PoliSkr[i] = (Pol)(Polic[i].GetComponent(typeof(Pol)));
                Polic[i].SetActive(false);
                Policja = false;
            }
        }

		if (MonPack.Length>0)
		{
			MonPackSkr = new moneyPack[MonPack.Length];
			for(int i=0;i<=MonPack.Length-1;i++){
				MonPackSkr[i]=(moneyPack)(MonPack[i].GetComponent(typeof(moneyPack)));

				// Overwritten for every pack, so the last pack's count wins; with packs of 5 and 8
				// objects the counter starts at 8.
				LiczbaMonet = MonPackSkr[i].Obiekty.Length;
				LiczbaMonetTemp = LiczbaMonet;
				MonPack[i].SetActive(false);
			}
		}

        if (HomerObj.Length > 0)
        {
            for (int i = 0; i <= HomerObj.Length - 1; i++)
            {
                HomerObj[i].SetActive(false);
            }
        }

		if (HalkObj!= null)
		{
			// Cached so Reset can switch this sprite without another lookup.
			HalkSkrSpr = HalkObj.GetComponent<tk2dSprite>();
		}


    }

    public virtual void  Start (){

		    
    }

    public virtual void  Update (){

		SprawdzajCzyBonus();


	}
	
	/// <summary>
	/// Coroutine that must be started with StartCoroutine. The one-second waits in the police and
	/// Babcia loops delay every later step; with 3 police and 2 Babcia entries, the money, floor
	/// number, record and UFO steps run about 5 seconds after the call.
	/// </summary>
	public virtual IEnumerator  Reset (){

		float liczb;

		if (resetGlob)
		{
			LiczbaMonetTemp = LiczbaMonet;
			// Moves the anchor onto this object's local position, then locPosX pins its local x to
			// 0.
			objElem.localPosition = transform.localPosition;
			objElem.locPosX (0);

			podlogaDotknieta = false;
			
			resetGlob = false;
			bonus = false;
			skucha = false;
			podlogaDotknieta = false;

			if (TlaObj!=null)
			{
				TlaObj.SetActive(true);
			}
			

			// Only one rocket is shown, and RakietaZ takes priority over RakietaF.
			if(RakietaZ && RakietaZObj!=null){
				RakietaZObj.SetActive(true);
			}
			else if(RakietaF && RakietaFObj!=null){
                RakietaFObj.SetActive(true);
			}

			if ((PrzedKasyno)&&(PrzedKasynoObj!=null))
			{
				PrzedKasynoObj.SetActive(true);
			}

			if (PolSkrz && PolStrzObj!=null)
			{
				PolStrzObj.SetActive(true);
				// Picks a random x in [-1.4, 1.2) and faces the object by its sign: 0.5 gives a
				// -180 Y rotation, -0.3 gives 0.
				liczb = UnityEngine.Random.Range(-1.4f,1.2f);
				PolStrzObj.transform.locPosX (liczb);

				if (liczb>0)
				{
					PolStrzObj.transform.locRotEulY(-180);
				}
				else
				{
					PolStrzObj.transform.locRotEulY(0);
				}
			}


			if ((Kasyno)&&(KasynoSkr))
			{

				// OrgSkr.basen alternates between calls: when false, KasynoObj[kasynoNr] is
				// spawned and the flag is set; when true, a pool from BasenObj is spawned and the
				// flag is cleared.
				if (OrgSkr.basen==false)
				{
					KasynoObjX = (GameObject) Instantiate(KasynoObj[kasynoNr], objElem.position, objElem.rotation);
					KasynoObjX.transform.parent = objElem;
					OrgSkr.basen=true;
				}
				else
				{
                    OrgSkr.ObslMenuS.MaterialUpdt.mainTexture = (Texture2D)Resources.Load("atlasUpd", typeof(Texture2D));

					// BasId is advanced before use and cycles 0 to 8 (8 wraps to 0), so BasenObj
					// needs at least 9 entries.
					if(OrgSkr.BasId<8){
						OrgSkr.BasId++;
					}else{
						OrgSkr.BasId = 0;
					}


                    #region ustaw rybki 1
                    // Picks fish counts by bands of numerPietra, for example 150 gives 40. Values
                    // of exactly 100, 200, 300, 400, 500 to 600, 700 or 800 match no branch, so
                    // the counts keep their previous values.
                    if (OrgSkr.numerPietra < 100)
                    {
                        OrgSkr.iloscRybWbas = 20;
                        OrgSkr.iloscRybDuz = 0;
                    }
                    else if ((OrgSkr.numerPietra > 100) && (OrgSkr.numerPietra < 200))
                    {
                        OrgSkr.iloscRybWbas = 40;
                        OrgSkr.iloscRybDuz = 0;
                    }
                    else if ((OrgSkr.numerPietra > 200) && (OrgSkr.numerPietra < 300))
                    {
                        OrgSkr.iloscRybWbas = 50;
                        OrgSkr.iloscRybDuz = 0;
                    }
                    else if ((OrgSkr.numerPietra > 300) && (OrgSkr.numerPietra < 400))
                    {
                        OrgSkr.iloscRybWbas = 70;
                        OrgSkr.iloscRybDuz = 0;
                    }
                    else if ((OrgSkr.numerPietra > 400) && (OrgSkr.numerPietra < 500))
                    {
                        OrgSkr.iloscRybWbas = 80;
                        OrgSkr.iloscRybDuz = 0;
                    }

                    else if ((OrgSkr.numerPietra > 600) && (OrgSkr.numerPietra < 700))
                    {
                        OrgSkr.iloscRybWbas = 100;
                        OrgSkr.iloscRybDuz = 0;
                    }

                    else if ((OrgSkr.numerPietra > 700) && (OrgSkr.numerPietra < 800))
                    {
                        OrgSkr.iloscRybWbas = 120;
                        OrgSkr.iloscRybDuz = 0;
                    }

                    else if ((OrgSkr. numerPietra > 800))
                    {
                        OrgSkr.iloscRybWbas = 150;
                        OrgSkr.iloscRybDuz = 0;
                    }
                    #endregion

					KasynoObjX = (GameObject) Instantiate(OrgSkr.BasenObj[OrgSkr.BasId], objElem.position, objElem.rotation);

					Basen_obj BasOb;
					TresRybek Treser;
					// The pool prefab must carry a Basen_obj whose Treser receives the counts
					// chosen above.
					BasOb = (Basen_obj)(KasynoObjX.GetComponent(typeof(Basen_obj)));
					Treser = BasOb.Treser;
					Treser.spamRyb = (int)OrgSkr.iloscRybDuz;
					Treser.ilosc = (int)OrgSkr.iloscRybWbas;




					KasynoObjX.transform.parent = objElem;
					OrgSkr.basen=false;
				}
			}

			if (LaserPion)
			{
				LaserPionObj = (GameObject) Instantiate(OrgSkr.laserPoz, objElem.position, objElem.rotation);
				LaserPionObj.transform.parent = objElem;
			}

			if (Metalowe)
			{
				MetaloweObj = (GameObject)Instantiate (OrgSkr.MetaloweZest[OrgSkr.MetalZID], objElem.position, objElem.rotation);
				MetaloweObj.transform.parent = objElem;

				// Cycles 0 to 19, so MetaloweZest needs 20 entries.
				OrgSkr.MetalZID++;
				if (OrgSkr.MetalZID>=20)
				{
					OrgSkr.MetalZID = 0;
				}
			}

			if (Magnez && MagnezObj !=null)
			{
				MagnezObj.SetActive(true);
			}


			if (Meble)
			{
				// Destroys the previous furniture set first, so at most one set hangs under
				// objElem.
				if (MebleZst!=null)
				{
					Destroy(MebleZst);
				}

				if (MebleObj!=null)
				{
					MebleZst = (GameObject)Instantiate (OrgSkr.MebleZest1[OrgSkr.MebleZest1Id], objElem.position, objElem.rotation);
					MebleZst.transform.parent=objElem;
					
					
					// Cycles 0 to 39, so MebleZest1 needs 40 entries.
					OrgSkr.MebleZest1Id++;
					if (OrgSkr.MebleZest1Id>=40)
					{
						OrgSkr.MebleZest1Id=0;
					}
				}
			}

			if ((Halk)&&(HalkObj!=null))
			{
				HalkObj.SetActive(true);
				HalkSkr.Reset();

				// The static Org.HalkMagnez chooses which of the two sprite ids is shown.
				if (Org.HalkMagnez)
				{
					HalkSkrSpr.SetSprite(82);
				}
				else
				{
					HalkSkrSpr.SetSprite(205);
				}

				// A new background is spawned on each reset; Wylacz destroys it.
				HalkMTlo = (GameObject) Instantiate(OrgSkr.HalksTlo, objElem.position, objElem.rotation);
				HalkMTlo.transform.parent = objElem;

			}


			if (Lodowka)
			{
				if (LodowkaObj!=null)
				{
					LodowkaObj.SetActive(true);
				}

				if (ObjCosLod.Length>0){
					for(int i=0;i<=ObjCosLod.Length-1;i++){
						ObjCosLod[i].SetActive(true);
						// Relies on ObjCosSLod having been filled in Awake.
						ObjCosSLod[i].Reset();
					}
				}
			}


			if (Laser)
			{
                if (LaserObj != null)
				{
					LaserObj.SetActive(true);
				}
				
				if (ObjLaser.Length>0){
					for(int i=0;i<=ObjLaser.Length-1;i++){
						ObjLaser[i].SetActive(true);
						ObjLaserS[i].Reset();
					}
				}
			}


			if (Wanna)
			{
                if (WannaObj != null)
				{
					WannaObj.SetActive(true);
				}
				
				if (Obiekt.Length>0){
					for(int i=0;i<=Obiekt.Length-1;i++){
						// SendMessage uses its default options here, so Unity logs an error if an
						// entry has no Reset receiver.
						Obiekt[i].SendMessage ("Reset");
					}
				}
			}

			if ((HomerBol)&&(OrgSkr!=null))
			{
				HomerZst = (GameObject)Instantiate (OrgSkr.HomerZest, objElem.position, objElem.rotation);
				HomerZst.transform.parent = objElem;

				HomerZst.transform.locPosX (UnityEngine.Random.Range(-0.82f,0.71f));
			}


			if (Policja)
			{
                if (PolicjaObj != null)
				{
					PolicjaObj.SetActive(true);
				}

                if (Polic.Length > 0)
                {
                    for (int i = 0; i <= Polic.Length - 1; i++)
                    {
                        Polic[i].SetActive(true);
                        PoliSkr[i].Restart();
                        // Staggers the police by one second each, and also holds back the rest of
                        // Reset.
                        yield return new WaitForSeconds(1);
                    }
                }

            }

            if (BBabcia)
            {
                if (BBabciaObj != null)
                {
                    BBabciaObj.SetActive(true); 
                }

                if (Babcia .Length > 0)
                {
                    for (int i = 0; i <= Babcia.Length - 1; i++)
                    {
                        Babcia[i].SetActive(true);
                        BabciaSkr[i].Restart();
                        yield return new WaitForSeconds(1);
                    }
                }

            }

			if (Kasa)
			{
				if (KasaObj != null)
				{
					KasaObj.SetActive(true);
				}


				if (MonKont!=null)
				{
					// Random local x in [-1.02, 0.98).
					MonKont.locPosX(UnityEngine.Random.Range(-1.02f,0.98f));
				}

				// Restores the coin counter, so a bonus requires collecting every coin again.
				LiczbaMonetTemp = LiczbaMonet; 

				if (MonPack.Length>0)
				{
					for (int i = 0; i<= MonPack.Length-1; i++)
					{
						// Each pack's Reset coroutine is started on this component, so it runs
						// under this object's lifetime rather than the pack's. It is started
						// before the pack is activated.
						StartCoroutine(MonPackSkr[i].Reset());
						
						MonPack[i].SetActive(true);
					}
				}


				if (KasaDomRak)
				{
					// Spawned at the anchor and shifted on x, but not parented to it; Wylacz
					// destroys it through KasaRakiet.
					KasaRakiet = (GameObject) Instantiate(OrgSkr.KasaZest, objElem.position, objElem.rotation);
					KasaRakiet.transform.locPosX (UnityEngine.Random.Range(-1.02f,0.98f));
				}
			}
            
           

            if (HomerObj.Length > 0)
            {
                for (int i = 0; i <= HomerObj.Length - 1; i++)
                {
                    HomerObj[i].SetActive(true);
                    HomerObj[i].SendMessage("Reset");
                }
            }

            if (NumrText != null)
			{
				// Shows the one-based number, so IdPietro 0 displays "1".
				NumrText.text=(( IdPietro+1).ToString());
				NumrText.Commit();
			}

			// Marks a record when the best achieved value is above 25 and equals this number; for
			// example, 30 matches IdPietro 29.
			if (Org.instance.EndS.HigfFlrAch > 25 && (IdPietro+1) == Org.instance.EndS.HigfFlrAch)
			{
				Rekord = true;
			}

			if ((Rekord)&&(RekordObj!=null))
			{
				RekordObj.SetActive(true);
				rekordText.text=(( IdPietro+1).ToString());
				rekordText.Commit();

				// The record display replaces the PrzedKasyno object, so the two are not shown
				// together.
				if (PrzedKasynoObj.activeSelf)
				{
					PrzedKasynoObj.SetActive(false);
				}
			}

			if (Ufo)
			{
				UfoObj = (GameObject)Resources.Load ("Ufo/UfoKont", typeof(GameObject));
				Org.instance.AtlasUfoText = (Texture)Resources.Load("Ufo/atlas0mUfo",typeof(Texture));
				
				
				// Resources.Load is synchronous, so the texture is normally present after one
				// frame. If klatki passes 50 first, yield break ends Reset and skips both the UFO
				// and the JetPuck steps.
				while(true)
				{
					yield return null;
					klatki++;


					if (klatki>50)
					{
						yield break;
					}

					if (Org.instance.AtlasUfoText!=null)
					{
						break;
					}


				}
				
				Org.instance.ObslMenuS.MaterialUfo.mainTexture=Org.instance.AtlasUfoText;

				// Replaces the prefab reference with the instance, so Wylacz destroys the spawned
				// copy.
				UfoObj = (GameObject) Instantiate(UfoObj,objElem.position,objElem.rotation);

				Org.instance.odKiedyUfo =0;
			}

			if(JetPuck && NormPokoj)
			{
				OrgSkr.ObslMenuS.MaterialJetPuck.mainTexture=(Texture2D)Resources.Load ("atlJetPuck", typeof(Texture2D));
				OrgSkr.ObslMenuS.MaterialJetPuckInt.mainTexture=(Texture2D)Resources.Load ("AtJetPuckint", typeof(Texture2D));


				JetPRoom = (GameObject) Resources.Load("JetPuck/JetRoom",typeof(GameObject));

				GameObject jr = (GameObject) Instantiate(JetPRoom,objElem.position,objElem.rotation);
				jr.transform.parent = objElem;
				// Keeps the instance instead of the prefab so Wylacz can destroy it.
				JetPRoom = jr;

				Org.instance.odKiedyJetPuck=0;
			}
		}
	}

	/// <summary>
	/// Reverses Reset and clears the feature flags. HomerBol, Metalowe, Laser, Meble and Lodowka
	/// are cleared only when their objects exist, so otherwise they stay set for the next Reset.
	/// </summary>
	public virtual IEnumerator  Wylacz (){
if (wylacz)
{
	wylacz = false;

	bonus = false;
	podlogaDotknieta = false;


	RakietaZ = false;
	RakietaF = false;
	if (RakietaZObj!=null)
	{
		if (RakietaZObj.activeSelf)
		{
			RakietaZObj.SetActive(false);
		}

		if (RakietaFObj.activeSelf)
		{
			RakietaFObj.SetActive(false);
		}
	}

    if (Rekord)
    {
        Rekord = false; 
    }

	if((RekordObj!= null) && RekordObj.activeSelf)
	{
		RekordObj.SetActive(false);
	}


	if (LaserPion)
	{
		LaserPion = false;
		Destroy(LaserPionObj);
	}

	if (PrzedKasyno)
	{
		PrzedKasyno = false;

		if (PrzedKasynoObj!=null)
		{
			PrzedKasynoObj.SetActive(false);
		}
	}

	if (Kasyno)
	{
		Kasyno = false;
		if (KasynoSkr)
		{
			Destroy(KasynoObjX);


			// Unloads the texture the pool branch loaded, then drops unused assets; this also runs
			// when the casino branch spawned KasynoObj instead.
			Resources.UnloadAsset(OrgSkr.ObslMenuS.MaterialUpdt.mainTexture);
			OrgSkr.ObslMenuS.MaterialUpdt.mainTexture=null;
			Resources.UnloadUnusedAssets ();

			KasynoObjX = null;
		}

	}

	if (HomerBol)
	{
		if (HomerZst!=null)
		{
			Destroy(HomerZst);
			HomerBol = false;
		}
	}

	if (Metalowe)
	{
		if (MetaloweObj!=null)
		{
			Metalowe = false;

			Destroy(MetaloweObj);
		}
	}

	if (TlaObj != null)
	{
		TlaObj.SetActive(false);
	}

	if (Halk)
	{
		Halk = false;

		if (HalkObj != null)
		{
			HalkObj.SetActive (false);

			if (HalkMTlo!=null)
			{
				Destroy(HalkMTlo);
			}
		}
	}

	if ((PolSkrz)&&(PolStrzObj!=null))
	{
		PolSkrz = false;
		PolStrzObj.SetActive(false);
	}

	if (Magnez)
	{
		Magnez = false;
		if (MagnezObj!=null)
		{
			MagnezObj.SetActive(false);
		}
	}

	if (Ufo)
	{
		Ufo = false;

		// The UFO instance is left alone while Org.instance.UfoKontGame is set.
		if (UfoObj != null && Org.instance.UfoKontGame==null)
		{
			Destroy (UfoObj);
		}
	}

	if (Kasa) {
		Kasa = false;
		if(KasaObj!=null){
			KasaObj.SetActive(false);
		}

		if (KasaDomRak)
		{
			Destroy(KasaRakiet);
		}
	}
	
	if (Laser && LaserObj!=null) {
		Laser = false;
		LaserObj.SetActive(false);
	}

	
	if (Meble && MebleObj!=null && MebleZst!=null) {
		Destroy (MebleZst);
		Meble = false;
	}
	
	
	if (Lodowka && LodowkaObj!=null) {
		Lodowka = false;
		LodowkaObj.SetActive(false);
	}
	
	
	if (BBabcia) {
        
        if (Babcia.Length > 0)
        {
            for (int i = 0; i <= Babcia.Length - 1; i++)
            {
                Babcia[i].SetActive(false);
            }
        }

        BBabcia = false;
	}
	
	if (Policja) {
		Policja = false;
        if (Polic.Length > 0)
        {
            for (int i = 0; i <= Polic.Length - 1; i++)
            {
                Polic[i].SetActive(false);
            }
        }
        
	}
	
	
	if (JetPuck) {
		JetPuck = false;

		if (JetPRoom!=null)
		{
			Destroy(JetPRoom);
		}
	}
	
	if (Wanna) {
		Wanna = false;
		
		if (Obiekt.Length>0){
			for(int i=0;i<=Obiekt.Length-1;i++){

				if (Obiekt[i]!=null)
				{
					// Gives each object a chance to shut itself down; the 0.1 second wait below
					// runs before WannaObj is hidden.
					Obiekt[i].SendMessage ("Wylacz");
				}
			}
		}

		yield return new WaitForSeconds(0.1f);


		if (WannaObj != null)
		{
			WannaObj.SetActive(false);
		}
	}
}

	}

	/// <summary>
	/// Runs every frame from Update. A bonus fires once all coins are taken before the floor is
	/// touched, MebleObj exists and dawaj allows it. A miss fires when the floor is touched with
	/// coins left and no bonus, zeroing Org.EcxNal once per reset through skucha.
	/// </summary>
	public virtual void  SprawdzajCzyBonus (){

		if((LiczbaMonetTemp<=0)&&(podlogaDotknieta==false)&&(bonus==false)&&(MebleObj!=null)&&dawaj){

			bonus = true;

			Bonus();
		}


		if ((skucha == false)&&(podlogaDotknieta)&&(LiczbaMonetTemp>0)&&(bonus==false))
		{
			skucha = true;

			Org.EcxNal =0;
		}
	}

	public virtual void  Bonus (){
		// EcxNal counts up to 5 and then wraps to 1, so 5 becomes 1 and 0 becomes 1.
		if (Org.EcxNal<5){
			Org.EcxNal++;
		}else{
			Org.EcxNal = 1;
		}

		// BExcelId alternates between 0 and 1, so bonusEx needs two entries.
		if (Org.BExcelId<1){
			Org.BExcelId++;
		}else{
			Org.BExcelId = 0;
		}
		

		// The bonus effect is placed 0.8 below this object's world y and receives that value
		// through its D message.
		pozBonus = (transform.position.y)-0.8f;

		bonusEx[Org.BExcelId].SetActive(true);
		bonusEx[Org.BExcelId].SendMessage("D",pozBonus);



		dawaj = false;
	}
}
