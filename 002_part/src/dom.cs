/*
 * Builds, shows and tears down the contents of one floor segment, and watches its coins to award a
 * bonus or record a miss. Awake caches the component of every object in each GameObject array into
 * a matching array at the same index and hides the objects. Reset and Wylacz are coroutines, so
 * their bodies run only when driven by StartCoroutine; each acts only while its trigger flag
 * (resetGlob or wylacz) is true and clears that flag itself. The bool flags choose which contents
 * Reset enables or instantiates under objElem and which Wylacz disables or destroys. Counters
 * shared on Org (BasId, MetalZID, MebleZest1Id, EcxNal, BExcelId) advance across floors, and
 * Update runs the coin check every frame.
 */
using System.Collections;
using System.Collections.Generic;

using Boo.Lang;

using UnityEngine;

[System.Serializable]
public class dom : MonoBehaviour{
		public float dlugosc;
		public Cos[]ObjCosSLod;
		public Cos[]ObjLaserS;
		public BabciaN[]BabciaSkr;
		public Pol[]PoliSkr;
		public moneyPack[]MonPackSkr;
		public Cos HalkSkr;
		public bonusP[]bonusExS;
		public bool resetGlob;
		public bool reset;
		public bool wylacz;
		public int kasynoNr;
		public bool PrzedKasyno;
		public bool PolSkrz;
		public bool Metalowe;
		public bool HomerBol;
		public Transform objElem;
		public Transform MonKont;
		public tk2dTextMesh NumrText;
		public tk2dTextMesh rekordText;
		public tk2dSprite HalkSkrSpr;
		public GameObject[]ObjCosLod;
		public GameObject[]ObjLaser;
		public GameObject[]Babcia;
		public GameObject[]Polic;
		public GameObject[]MonPack;
		public GameObject[]Obiekt;
		public GameObject[]HomerObj;
		public GameObject[]KasynoObj;
		public GameObject[]bonusEx;
		public GameObject KasaRakiet;
		public GameObject RakietaZObj;
		public GameObject RakietaFObj;
		public GameObject TlaObj;
		public GameObject RekordObj;
		public GameObject KasynoObjX;
		public GameObject PrzedKasynoObj;
		public GameObject PolStrzObj;
		public GameObject MebleZst;
		public GameObject MetaloweObj;
		public GameObject HomerZst;
		public GameObject UfoObj;
		public GameObject JetPRoom;
		public GameObject MebleObj;
		public GameObject WannaObj;
		public GameObject PolicjaObj;
		public GameObject BBabciaObj;
		public GameObject KasaObj;
		public GameObject LodowkaObj;
		public GameObject LaserPionObj;
		public GameObject LaserObj;
		public GameObject MagnezObj;
		public GameObject HalkObj;
		public GameObject HalkMTlo;
		public Org OrgSkr;
		public bool Meble;
		public bool Wanna;
		public bool Policja;
		public bool BBabcia;
		public bool KasaDomRak;
		public bool Kasa;
		public bool Lodowka;
		public bool LaserPion;
		public bool Laser;
		public bool Magnez;
		public bool Halk;
		public bool podlogaDotknieta;
		public bool bonus;
		public bool dawaj;
		public bool skucha;
		public bool RakietaZ;
		public bool RakietaF;
		public bool Rekord;
		public bool Kasyno;
		public bool KasynoSkr;
		public bool NormPokoj;
		public bool JetPuck;
		public bool Ufo;
		public float pozBonus;
		public int IdPietro;
		public float IloscMonet;
		public float LiczbaMonet;
		public float LiczbaMonetTemp;
		/// <summary>
		/// Counts the frames Reset spends waiting for the Ufo texture to be non-null.
		/// </summary>
		public int klatki;
		/// <summary>
		/// Each array is read only when it has entries, so an empty array leaves its component
		/// array unallocated. Reset's loops check the GameObject array's Length first, so they
		/// never index an unallocated component array.
		/// </summary>
		public virtual void Awake(){
		// Set to 100 so that the bonus test in SprawdzajCzyBonus, which needs the count at or
		// below zero, cannot pass before any money pack has been read.
		LiczbaMonetTemp=100;
		if(this.ObjCosLod.Length>0){
			this.ObjCosSLod=(new Cos[this.ObjCosLod.Length]);
			{
				var i = 0;
				while(i <= this.ObjCosLod.Length-1){
					var a = i;
					this.ObjCosSLod[a]=((Cos)(this.ObjCosLod[a].GetComponent(typeof(Cos))));
					this.ObjCosLod[a].SetActive(false);
					// Wanna is cleared on every pass, so Wanna is false after Awake whenever
					// ObjCosLod or ObjLaser has entries.
					this.Wanna=false;
					i++;
				}
			}
		}
		if(this.ObjLaser.Length>0){
			this.ObjLaserS=(new Cos[this.ObjLaser.Length]);
			{
				var i = 0;
				while(i <= this.ObjLaser.Length-1){
					var a = i;
					this.ObjLaserS[a]=((Cos)(this.ObjLaser[a].GetComponent(typeof(Cos))));
					this.ObjLaser[a].SetActive(false);
					this.Wanna=false;
					i++;
				}
			}
		}
		if(this.Babcia.Length>0){
			this.BabciaSkr=(new BabciaN[this.Babcia.Length]);
			{
				var i = 0;
				while(i <= this.Babcia.Length-1){
					var a = i;
					this.BabciaSkr[a]=((BabciaN)(this.Babcia[a].GetComponent(typeof(BabciaN))));
					this.Babcia[a].SetActive(false);
					this.BBabcia=false;
					i++;
				}
			}
		}
		if(this.Polic.Length>0){
			this.PoliSkr=(new Pol[this.Polic.Length]);
			{
				var i = 0;
				while(i <= this.Polic.Length-1){
					var a = i;
					this.PoliSkr[a]=((Pol)(this.Polic[a].GetComponent(typeof(Pol))));
					this.Polic[a].SetActive(false);
					this.Policja=false;
					i++;
				}
			}
		}
		if(this.MonPack.Length>0){
			this.MonPackSkr=(new moneyPack[this.MonPack.Length]);
			{
				var i = 0;
				while(i <= this.MonPack.Length-1){
					var a = i;
					this.MonPackSkr[a]=((moneyPack)(this.MonPack[a].GetComponent(typeof(moneyPack))));
					// Overwritten on every pass, so with several packs LiczbaMonet ends as the
					// Obiekty count of the last one: packs holding 5 and 8 objects give 8.
					this.LiczbaMonet=this.MonPackSkr[a].Obiekty.Length;
					this.LiczbaMonetTemp=this.LiczbaMonet;
					this.MonPack[a].SetActive(false);
					i++;
				}
			}
		}
		if(this.HomerObj.Length>0){
			{
				var i = 0;
				while(i <= this.HomerObj.Length-1){
					var a = i;
					this.HomerObj[a].SetActive(false);
					i++;
				}
			}
		}
		// Cached so Reset can call SetSprite without another GetComponent.
		if(this.HalkObj!=null){
			this.HalkSkrSpr=((tk2dSprite)(this.HalkObj.GetComponent(typeof(tk2dSprite))));
		}
	}
		public virtual void Start(){
	}
		public virtual void Update(){
		this.SprawdzajCzyBonus();
	}
		/// <summary>
		/// All work sits under resetGlob, which is cleared near the start, so a second call does
		/// nothing until resetGlob is set again. Reset is spread over frames: one frame per police
		/// and per Babcia object, plus any frames spent waiting for the Ufo texture.
		/// </summary>
		public virtual IEnumerator Reset(){
		{
			bool tak = true;
			if(this.resetGlob==tak){
				this.LiczbaMonetTemp=this.LiczbaMonet;
				// objElem ends with this object's local y and z but x set to 0. For example, a
				// local position of (2.5, 10, 0) gives (0, 10, 0).
				this.objElem.localPosition=this.transform.localPosition;
				this.objElem.localPosition=new Vector3(0,this.objElem.localPosition.y,this.objElem.localPosition.z);
				this.podlogaDotknieta=false;
				this.resetGlob=false;
				this.bonus=false;
				this.skucha=false;
				this.podlogaDotknieta=false;
				if(this.TlaObj!=null){
					this.TlaObj.SetActive(true);
				}
				// The else means at most one rocket object is shown, and RakietaZ wins when both
				// flags are set.
				if(this.RakietaZ==tak&&this.RakietaZObj!=null){
					this.RakietaZObj.SetActive(true);
				}
				else if(this.RakietaF==tak&&this.RakietaFObj!=null){
					this.RakietaFObj.SetActive(true);
				}
				if(this.PrzedKasyno==tak&&this.PrzedKasynoObj!=null){
					this.PrzedKasynoObj.SetActive(true);
				}
				if(this.PolSkrz==tak&&this.PolStrzObj!=null){
					this.PolStrzObj.SetActive(true);
					// The x position is random in -1.4 to 1.2. A positive value gives a yaw of
					// -180 and zero or below gives 0. For example, 0.5 turns the object to -180,
					// and -0.3 leaves it at 0.
					var losPol = UnityEngine.Random.Range(-1.4f,1.2f);
					this.PolStrzObj.transform.localPosition=new Vector3(losPol,this.PolStrzObj.transform.localPosition.y,this.PolStrzObj.transform.localPosition.z);
					if(!(losPol<=0)){
						this.PolStrzObj.transform.localEulerAngles=new Vector3(this.PolStrzObj.transform.localEulerAngles.x,-180,this.PolStrzObj.transform.localEulerAngles.z);
					}
					else{
						this.PolStrzObj.transform.localEulerAngles=new Vector3(this.PolStrzObj.transform.localEulerAngles.x,0,this.PolStrzObj.transform.localEulerAngles.z);
					}
				}
				// OrgSkr.basen alternates across casino floors. When it is false, this floor gets
				// KasynoObj[kasynoNr] and basen becomes true. When it is true, the next casino
				// floor gets a BasenObj instance and basen becomes false.
				if(this.Kasyno==tak&&this.KasynoSkr==tak){
					if(!this.OrgSkr.basen){
						this.KasynoObjX=((GameObject)(UnityEngine.Object.Instantiate(this.KasynoObj[this.kasynoNr],this.objElem.position,this.objElem.rotation)));
						this.KasynoObjX.transform.parent=this.objElem;
						this.OrgSkr.basen=true;
					}
					else{
						this.OrgSkr.ObslMenuS.MaterialUpdt.mainTexture=((Texture2D)(Resources.Load("atlasUpd",typeof(Texture2D))));
						// BasId steps 0 through 8 and wraps from 8 to 0, so BasenObj is indexed
						// with nine values in turn.
						if(this.OrgSkr.BasId<8){
							this.OrgSkr.BasId=this.OrgSkr.BasId+1;
						}
						else{
							this.OrgSkr.BasId=0;
						}
						// Every range bound is exclusive. A floor number equal to 100, 200, 300 or
						// 400, or any number from 500 to 600, matches no branch, and the previous
						// iloscRybWbas stays. For example, 250 fails the first two tests and
						// matches the 200–300 branch, giving 50.
						if(!(this.OrgSkr.numerPietra>=100)){
							this.OrgSkr.iloscRybWbas=20;
							this.OrgSkr.iloscRybDuz=0;
						}
						else if(!(this.OrgSkr.numerPietra<=100)&&!(this.OrgSkr.numerPietra>=200)){
							this.OrgSkr.iloscRybWbas=40;
							this.OrgSkr.iloscRybDuz=0;
						}
						else if(!(this.OrgSkr.numerPietra<=200)&&!(this.OrgSkr.numerPietra>=300)){
							this.OrgSkr.iloscRybWbas=50;
							this.OrgSkr.iloscRybDuz=0;
						}
						else if(!(this.OrgSkr.numerPietra<=300)&&!(this.OrgSkr.numerPietra>=400)){
							this.OrgSkr.iloscRybWbas=70;
							this.OrgSkr.iloscRybDuz=0;
						}
						else if(!(this.OrgSkr.numerPietra<=400)&&!(this.OrgSkr.numerPietra>=500)){
							this.OrgSkr.iloscRybWbas=80;
							this.OrgSkr.iloscRybDuz=0;
						}
						else if(!(this.OrgSkr.numerPietra<=600)&&!(this.OrgSkr.numerPietra>=700)){
							this.OrgSkr.iloscRybWbas=100;
							this.OrgSkr.iloscRybDuz=0;
						}
						else if(!(this.OrgSkr.numerPietra<=700)&&!(this.OrgSkr.numerPietra>=800)){
							this.OrgSkr.iloscRybWbas=120;
							this.OrgSkr.iloscRybDuz=0;
						}
						else if(!(this.OrgSkr.numerPietra<=800)){
							this.OrgSkr.iloscRybWbas=150;
							this.OrgSkr.iloscRybDuz=0;
						}
						this.KasynoObjX=((GameObject)(UnityEngine.Object.Instantiate(this.OrgSkr.BasenObj[this.OrgSkr.BasId],this.objElem.position,this.objElem.rotation)));
						// The fish counts stored on Org as non-integers are cast to int and handed
						// to the pool's Treser component.
						var skrTreser = ((Basen_obj)(this.KasynoObjX.GetComponent(typeof(Basen_obj)))).Treser;
						skrTreser.spamRyb=((int)(this.OrgSkr.iloscRybDuz));
						skrTreser.ilosc=((int)(this.OrgSkr.iloscRybWbas));
						this.KasynoObjX.transform.parent=this.objElem;
						this.OrgSkr.basen=false;
					}
				}
				if(this.LaserPion==tak){
					this.LaserPionObj=((GameObject)(UnityEngine.Object.Instantiate(this.OrgSkr.laserPoz,this.objElem.position,this.objElem.rotation)));
					this.LaserPionObj.transform.parent=this.objElem;
				}
				if(this.Metalowe==tak){
					// MetalZID wraps at 20, so consecutive metal floors take sets 0 through 19 in
					// turn, and the order is shared through Org across all floors.
					this.MetaloweObj=((GameObject)(UnityEngine.Object.Instantiate(this.OrgSkr.MetaloweZest[this.OrgSkr.MetalZID],this.objElem.position,this.objElem.rotation)));
					this.MetaloweObj.transform.parent=this.objElem;
					this.OrgSkr.MetalZID=this.OrgSkr.MetalZID+1;
					if(this.OrgSkr.MetalZID>=20){
						this.OrgSkr.MetalZID=0;
					}
				}
				if(this.Magnez==tak&&this.MagnezObj!=null){
					this.MagnezObj.SetActive(true);
				}
				if(this.Meble==tak){
					// Any earlier furniture set is destroyed first, so repeated resets of this
					// segment do not stack sets. MebleZest1Id wraps at 40.
					if(this.MebleZst!=null){
						UnityEngine.Object.Destroy(this.MebleZst);
					}
					if(this.MebleObj!=null){
						this.MebleZst=((GameObject)(UnityEngine.Object.Instantiate(this.OrgSkr.MebleZest1[this.OrgSkr.MebleZest1Id],this.objElem.position,this.objElem.rotation)));
						this.MebleZst.transform.parent=this.objElem;
						this.OrgSkr.MebleZest1Id=this.OrgSkr.MebleZest1Id+1;
						if(this.OrgSkr.MebleZest1Id>=40){
							this.OrgSkr.MebleZest1Id=0;
						}
					}
				}
				if(this.Halk==tak&&this.HalkObj!=null){
					this.HalkObj.SetActive(true);
					this.HalkSkr.Reset();
					// The static Org.HalkMagnez chooses between two sprite ids for the cached
					// sprite.
					if(Org.HalkMagnez==tak){
						this.HalkSkrSpr.SetSprite(82);
					}
					else{
						this.HalkSkrSpr.SetSprite(205);
					}
					// HalkMTlo is kept so that Wylacz can destroy it.
					this.HalkMTlo=((GameObject)(UnityEngine.Object.Instantiate(this.OrgSkr.HalksTlo,this.objElem.position,this.objElem.rotation)));
					this.HalkMTlo.transform.parent=this.objElem;
				}
				if(this.Lodowka==tak){
					if(this.LodowkaObj!=null){
						this.LodowkaObj.SetActive(true);
					}
					if(this.ObjCosLod.Length>0){
						{
							int i = 0;
							// Each object and its cached Cos share an index, so the Cos is reset
							// right after its object is activated.
							while(i <= this.ObjCosLod.Length-1){
								var a = i;
								this.ObjCosLod[a].SetActive(true);
								this.ObjCosSLod[a].Reset();
								i++;
							}
						}
					}
				}
				if(this.Laser==tak){
					if(this.LaserObj!=null){
						this.LaserObj.SetActive(true);
					}
					if(this.ObjLaser.Length>0){
						{
							int i = 0;
							while(i <= this.ObjLaser.Length-1){
								var a = i;
								this.ObjLaser[a].SetActive(true);
								this.ObjLaserS[a].Reset();
								i++;
							}
						}
					}
				}
				if(this.Wanna==tak){
					if(this.WannaObj!=null){
						this.WannaObj.SetActive(true);
					}
					if(this.Obiekt.Length>0){
						{
							var i = 0;
							while(i <= this.Obiekt.Length-1){
								var a = i;
								this.Obiekt[a].SendMessage("Reset");
								i++;
							}
						}
					}
				}
				// The instance is placed under objElem with a random local x in -0.82 to 0.71,
				// keeping the prefab's y and z.
				if(this.HomerBol==tak&&this.OrgSkr!=(Org)(null)){
					this.HomerZst=((GameObject)(UnityEngine.Object.Instantiate(this.OrgSkr.HomerZest,this.objElem.position,this.objElem.rotation)));
					this.HomerZst.transform.parent=this.objElem;
					var losHomer = UnityEngine.Random.Range(-0.82f,0.71f);
					this.HomerZst.transform.localPosition=new Vector3(losHomer,this.HomerZst.transform.localPosition.y,this.HomerZst.transform.localPosition.z);
				}
				if(this.Policja==tak){
					if(this.PolicjaObj!=null){
						this.PolicjaObj.SetActive(true);
					}
					if(this.Polic.Length>0){
						{
							var i = 0;
							while(i <= this.Polic.Length-1){
								var a = i;
								this.Polic[a].SetActive(true);
								// The coroutine waits one frame after each activation before
								// calling Restart. With n police objects this takes n frames, and
								// everything after this loop runs that much later.
								yield return null;
								this.PoliSkr[a].Restart();
								i++;
							}
						}
					}
				}
				if(this.BBabcia==tak){
					if(this.BBabciaObj!=null){
						this.BBabciaObj.SetActive(true);
					}
					if(this.Babcia.Length>0){
						{
							var i = 0;
							while(i <= this.Babcia.Length-1){
								var a = i;
								this.Babcia[a].SetActive(true);
								yield return null;
								this.BabciaSkr[a].Restart();
								i++;
							}
						}
					}
				}
				if(this.Kasa==tak){
					if(this.KasaObj!=null){
						this.KasaObj.SetActive(true);
					}
					if(this.MonKont!=(Transform)(null)){
						var losMon = UnityEngine.Random.Range(-1.02f,0.98f);
						this.MonKont.localPosition=new Vector3(losMon,this.MonKont.localPosition.y,this.MonKont.localPosition.z);
					}
					// The working coin count is restored before the packs restart.
					this.LiczbaMonetTemp=this.LiczbaMonet;
					if(this.MonPack.Length>0){
						{
							int i = 0;
							while(i <= this.MonPack.Length-1){
								var a = i;
								// Each pack's Reset coroutine is started on this component before
								// its object is activated, so the coroutine is owned by this
								// segment rather than by the pack.
								this.StartCoroutine(this.MonPackSkr[a].Reset());
								this.MonPack[a].SetActive(true);
								i++;
							}
						}
					}
					if(this.KasaDomRak==tak){
						// The instance has no parent, so its localPosition is a world position.
						// Its x becomes the random value, and y and z stay at objElem's world
						// values.
						this.KasaRakiet=((GameObject)(UnityEngine.Object.Instantiate(this.OrgSkr.KasaZest,this.objElem.position,this.objElem.rotation)));
						var losKasa = UnityEngine.Random.Range(-1.02f,0.98f);
						this.KasaRakiet.transform.localPosition=new Vector3(losKasa,this.KasaRakiet.transform.localPosition.y,this.KasaRakiet.transform.localPosition.z);
					}
				}
				// HomerObj entries are activated and sent Reset on every rebuild, whatever the
				// flags are.
				if(this.HomerObj.Length>0){
					{
						var i = 0;
						while(i <= this.HomerObj.Length-1){
							var a = i;
							this.HomerObj[a].SetActive(true);
							this.HomerObj[a].SendMessage("Reset");
							i++;
						}
					}
				}
				if(this.NumrText!=(tk2dTextMesh)(null)){
					// IdPietro is shown plus one, so id 0 displays "1".
					this.NumrText.text=(this.IdPietro+1).ToString();
					this.NumrText.Commit();
				}
				// The record marker applies only when the best floor is above 25 and equals this
				// floor's one-based number. For example, a best floor of 40 marks the floor with
				// IdPietro 39.
				if(!(Org.instance.EndS.HigfFlrAch<=25)&&this.IdPietro+1==Org.instance.EndS.HigfFlrAch){
					this.Rekord=true;
				}
				if(this.Rekord==tak&&this.RekordObj!=null){
					this.RekordObj.SetActive(true);
					this.rekordText.text=(this.IdPietro+1).ToString();
					this.rekordText.Commit();
					// On a record floor the PrzedKasynoObj is hidden even if it was shown above.
					if(this.PrzedKasynoObj.activeSelf==tak){
						this.PrzedKasynoObj.SetActive(false);
					}
				}
				if(this.Ufo==tak){
					this.UfoObj=((GameObject)(Resources.Load("Ufo/UfoKont",typeof(GameObject))));
					Org.instance.AtlasUfoText=((Texture)(Resources.Load("Ufo/atlas0mUfo",typeof(Texture))));
					// Polls once per frame until the texture reference is non-null, counting the
					// frames waited in klatki.
					while(Org.instance.AtlasUfoText==(Texture)(null)){
						this.klatki++;
						yield return null;
					}
					Org.instance.ObslMenuS.MaterialUfo.mainTexture=Org.instance.AtlasUfoText;
					// UfoObj is replaced by an unparented instance of the loaded prefab, and
					// Org.instance.odKiedyUfo restarts at 0.
					this.UfoObj=((GameObject)(UnityEngine.Object.Instantiate(this.UfoObj,this.objElem.position,this.objElem.rotation)));
					Org.instance.odKiedyUfo=0;
				}
				// JetPRoom first holds the loaded prefab and is then replaced by the instance
				// under objElem, so Wylacz destroys the instance and not the asset.
				if(this.JetPuck==tak&&this.NormPokoj==tak){
					this.OrgSkr.ObslMenuS.MaterialJetPuck.mainTexture=((Texture2D)(Resources.Load("atlJetPuck",typeof(Texture2D))));
					this.OrgSkr.ObslMenuS.MaterialJetPuckInt.mainTexture=((Texture2D)(Resources.Load("AtJetPuckint",typeof(Texture2D))));
					this.JetPRoom=((GameObject)(Resources.Load("JetPuck/JetRoom",typeof(GameObject))));
					var newJet = ((GameObject)(UnityEngine.Object.Instantiate(this.JetPRoom,this.objElem.position,this.objElem.rotation)));
					newJet.transform.parent=this.objElem;
					this.JetPRoom=newJet;
					Org.instance.odKiedyJetPuck=0;
				}
			}
		}
	}
		/// <summary>
		/// Runs only while wylacz is true and clears it at once. It also clears most content flags,
		/// so a later Reset rebuilds those contents only if the flags are set again. HomerBol,
		/// Metalowe and Meble are cleared only when their object exists.
		/// </summary>
		public virtual IEnumerator Wylacz(){
		{
			bool tak = true;
			if(this.wylacz==tak){
				this.wylacz=false;
				this.bonus=false;
				this.podlogaDotknieta=false;
				this.RakietaZ=false;
				this.RakietaF=false;
				if(this.RakietaZObj!=null){
					if(this.RakietaZObj.activeSelf==tak){
						this.RakietaZObj.SetActive(false);
					}
					if(this.RakietaFObj.activeSelf==tak){
						this.RakietaFObj.SetActive(false);
					}
				}
				if(this.Rekord==tak){
					this.Rekord=false;
				}
				if(this.RekordObj!=null&&this.RekordObj.activeSelf==tak){
					this.RekordObj.SetActive(false);
				}
				if(this.LaserPion==tak){
					this.LaserPion=false;
					UnityEngine.Object.Destroy(this.LaserPionObj);
				}
				if(this.PrzedKasyno==tak){
					this.PrzedKasyno=false;
					if(this.PrzedKasynoObj!=null){
						this.PrzedKasynoObj.SetActive(false);
					}
				}
				if(this.Kasyno==tak){
					this.Kasyno=false;
					// The texture held by MaterialUpdt is unloaded and cleared, then
					// Resources.UnloadUnusedAssets releases any assets no longer referenced.
					if(this.KasynoSkr==tak){
						UnityEngine.Object.Destroy(this.KasynoObjX);
						Resources.UnloadAsset(this.OrgSkr.ObslMenuS.MaterialUpdt.mainTexture);
						this.OrgSkr.ObslMenuS.MaterialUpdt.mainTexture=((Texture)(null));
						Resources.UnloadUnusedAssets();
						this.KasynoObjX=null;
					}
				}
				if(this.HomerBol==tak&&this.HomerZst!=null){
					UnityEngine.Object.Destroy(this.HomerZst);
					this.HomerBol=false;
				}
				if(this.Metalowe==tak&&this.MetaloweObj!=null){
					this.Metalowe=false;
					UnityEngine.Object.Destroy(this.MetaloweObj);
				}
				if(this.TlaObj!=null){
					this.TlaObj.SetActive(false);
				}
				if(this.Halk==tak){
					this.Halk=false;
					if(this.HalkObj!=null){
						this.HalkObj.SetActive(false);
						if(this.HalkMTlo!=null){
							UnityEngine.Object.Destroy(this.HalkMTlo);
						}
					}
				}
				if(this.PolSkrz==tak&&this.PolStrzObj!=null){
					this.PolSkrz=false;
					this.PolStrzObj.SetActive(false);
				}
				if(this.Magnez==tak){
					this.Magnez=false;
					if(this.MagnezObj!=null){
						this.MagnezObj.SetActive(false);
					}
				}
				if(this.Ufo==tak){
					this.Ufo=false;
					// The UFO instance is destroyed only while Org.instance.UfoKontGame is null.
					if(this.UfoObj!=null&&Org.instance.UfoKontGame==null){
						UnityEngine.Object.Destroy(this.UfoObj);
					}
				}
				if(this.Kasa==tak){
					this.Kasa=false;
					if(this.KasaObj!=null){
						this.KasaObj.SetActive(false);
					}
					// KasaRakiet exists only when KasaDomRak was set during Reset, so it is
					// destroyed under the same flag.
					if(this.KasaDomRak==tak){
						UnityEngine.Object.Destroy(this.KasaRakiet);
					}
				}
				if(this.Laser==tak&&this.LaserObj!=null){
					this.Laser=false;
					this.LaserObj.SetActive(false);
				}
				if(this.Meble==tak&&this.MebleObj!=null&&this.MebleZst!=null){
					UnityEngine.Object.Destroy(this.MebleZst);
					this.Meble=false;
				}
				if(this.Lodowka==tak&&this.LodowkaObj!=null){
					this.Lodowka=false;
					this.LodowkaObj.SetActive(false);
				}
				if(this.BBabcia==tak){
					if(this.Babcia.Length>0){
						{
							var i = 0;
							while(i <= this.Babcia.Length-1){
								var a = i;
								this.Babcia[a].SetActive(false);
								i++;
							}
						}
					}
					this.BBabcia=false;
				}
				if(this.Policja==tak){
					this.Policja=false;
					if(this.Polic.Length>0){
						{
							var i = 0;
							while(i <= this.Polic.Length-1){
								var a = i;
								this.Polic[a].SetActive(false);
								i++;
							}
						}
					}
				}
				if(this.JetPuck==tak){
					this.JetPuck=false;
					if(this.JetPRoom!=null){
						UnityEngine.Object.Destroy(this.JetPRoom);
					}
				}
				if(this.Wanna==tak){
					this.Wanna=false;
					if(this.Obiekt.Length>0){
						{
							var i = 0;
							while(i <= this.Obiekt.Length-1){
								var a = i;
								// Null entries are skipped here, unlike the Reset loop, which
								// sends to every entry.
								if(this.Obiekt[a]!=null){
									this.Obiekt[a].SendMessage("Wylacz");
								}
								i++;
							}
						}
					}
					// After the Wylacz messages are sent, WannaObj stays active for 0.1 seconds
					// before it is hidden.
					yield return new WaitForSeconds(0.1f);
					if(this.WannaObj!=null){
						this.WannaObj.SetActive(false);
					}
				}
			}
		}
	}
		/// <summary>
		/// Each branch fires at most once per rebuild. The bonus needs the coin count at or below
		/// zero before the floor is touched, plus MebleObj and dawaj, and it sets bonus. A floor
		/// touch while coins remain and no bonus was given sets skucha and resets Org.EcxNal to 0.
		/// Reset clears bonus and skucha; Bonus clears dawaj.
		/// </summary>
		public virtual void SprawdzajCzyBonus(){
		var tak = true;
		if(!(this.LiczbaMonetTemp>0)&&!this.podlogaDotknieta&&!this.bonus&&this.MebleObj!=null&&this.dawaj==tak){
			this.bonus=true;
			this.Bonus();
		}
		if(!this.skucha&&this.podlogaDotknieta==tak&&!(this.LiczbaMonetTemp<=0)&&!this.bonus){
			this.skucha=true;
			Org.EcxNal=0;
		}
	}
		public virtual void Bonus(){
		// EcxNal cycles 1 through 5. After a miss it is 0, so the next bonus gives 1, and from 5
		// it wraps back to 1.
		if(Org.EcxNal<5){
			Org.EcxNal++;
		}
		else{
			Org.EcxNal=1;
		}
		// BExcelId alternates between 0 and 1, so consecutive bonuses use the two bonusEx entries
		// in turn.
		if(Org.BExcelId<1){
			Org.BExcelId++;
		}
		else{
			Org.BExcelId=0;
		}
		// The position passed with message "D" is 0.8 below this object's world y. For example, a
		// segment at y 12 sends 11.2.
		this.pozBonus=this.transform.position.y-0.8f;
		this.bonusEx[Org.BExcelId].SetActive(true);
		this.bonusEx[Org.BExcelId].SendMessage("D",this.pozBonus);
		this.dawaj=false;
	}
		public virtual void Main(){
	}
}
