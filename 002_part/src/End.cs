/*
 * Runs the end-of-run results screen as a chain of coroutines and iTween callbacks. Another
 * component sets przelicz, and Update then starts Przeliczanie, which saves new bests and totals,
 * submits scores when signed in to Play Games, may show the mission panel, and starts the coin
 * count-up. That tween calls value1 on each step and Dalej1 when it ends; Dalej1 shows the floor
 * panel and starts ObliczanieDestruction, whose two parallel tweens drive value2 (experience bar
 * and level-ups) and value3 (run score label). They end in Dalej2, which saves the bar fill, and
 * Dalej3, which shows record badges, may ask for a review and clears przeliczam.
 */
using UnityEngine;
using System.Collections;
using Prime31;

[System.Serializable]
public class End : MonoBehaviour
{
		public GameObject gameCentObj;
		public Org OrgS;
		public float TotalScoreD=0;
		public float HigfFlrAch;
		public float rekordScore=0;
		public UILabel HFlrAchLebStats;
		public UILabel TScoreDlebStats;
		/// <summary>
		/// Static, so it is shared by every instance; Przeliczanie adds it to the record,
		/// totalScore and TotalScoreD and then resets it to 0.
		/// </summary>
		static public float DestructScore=0;
		/// <summary>
		/// Static; Przeliczanie adds it to OrgS.TotalCoins (and to the saved "TotalCoins") and then
		/// resets it to 0.
		/// </summary>
		static public float CollectedCoins=0;
		/// <summary>
		/// Level index while experience is animated; it starts equal to OrgS.YourLevel, rises with
		/// it on each level-up and indexes lewelExpVal.
		/// </summary>
		public float TempLewelExpr;
		public float TempDestructScore=0;
		public float TempTotalDestruct=0;
		public float TempTotalCoins=0;

		/// <summary>
		/// One-shot trigger: Update sets it back to false in the frame it starts Przeliczanie.
		/// </summary>
		public bool przelicz = false;
		public UILabel LebDestruct;
		public UILabel LebCons;
		public UILabel TotalLebCons;
		public UILabel lebExp;
		public UILabel lebFloor;

		public GameObject DestructObj;
		public GameObject Flore;
		public UIFilledSprite lewelPrel;
		public GameObject Record1;
		public GameObject Record2;
		public GameObject CoinKont;
		public GameObject DestrKont;
		public GameObject FloorKont;
		public GameObject CaloscKont;

		/// <summary>
		/// Cumulative experience needed for each level, filled in Start; the array length set in
		/// the inspector decides how many levels exist.
		/// </summary>
		public float[] lewelExpVal;

		/// <summary>
		/// Last whole number shown by value1 (coins) and then value2 (experience), whose tweens run
		/// one after the other; z plays the same role for value3.
		/// </summary>
		public float x=0;
		public float z=0;

		public GameObject AusioS ;
		public AudioClip audio1;
		public AudioClip rekordAudio;
		public AudioClip ExpAudio;
		public AudioClip tadatada;
		public AudioClip fju ;
		public AudioClip ChlipA ;
		public AudioClip BongA;
		public AudioClip Melodia;
		public AudioClip rekordHit;

		/// <summary>
		/// coinSound is the number of coins being counted up; coinPcz is the coin total before this
		/// run's coins are added.
		/// </summary>
		public float coinSound;
		public float coinPcz;
		
		/// <summary>
		/// Set by Przeliczanie when a best is beaten and consumed by Dalej3 to show Record2 (score)
		/// or Record1 (floor).
		/// </summary>
		public bool rekordScoreFlaga =false;
		public bool rekordFloorFlaga =false;



		/// <summary>
		/// Fill fraction of the experience bar within the current level, persisted under "skala".
		/// </summary>
		public float skala=0;

		public GameObject partikle1;
		public GameObject partikle2;
		public GameObject whiteKolo;
		public GameObject whiteOkrag;
		
		public Transform SpamPartikle;

		/// <summary>
		/// True for the whole results sequence; while it is set, Update stops overwriting the coin
		/// label that value1 animates.
		/// </summary>
		public  bool przeliczam =false;
		
		/// <summary>
		/// Persisted under "zapytORate3"; once true, Dalej3 no longer shows the review prompt.
		/// </summary>
		public bool zapytajORate=false;
		public float totalScore;
		
		public UILabel tScoreStatLebel;
		
		public GameObject AndrObj;
		

		
		public Achiv AchivSkr;
		
		public GameObject MisjeKont;
		public GameObject TabelkaGw;
		public GameObject pasek1;
		public GameObject pasek2;
		public GameObject pasek3;
		
		public mojGameCenter AchibSkypt;

		/// <summary>
		/// Builds the level thresholds, hides badges and panels, and loads saved records, totals
		/// and bar fill through Load so the labels start with stored values.
		/// </summary>
		public void Start ()
		{
		

			AchivSkr= GameObject.Find ("Achivmenty").GetComponent (typeof(Achiv))as Achiv;

			float lewel = 0;
			// Thresholds grow by 2000 per level: a length of 4 gives 0, 2000, 4000 and 6000, so
			// index n holds the total needed to reach level n.
			for(int i = 0; i <= lewelExpVal.Length-1; i++){
			
				lewelExpVal[i] = lewel;
				lewel += 2000;
		
			}

		

			TotalLebCons.text = OrgS.TotalCoins.ToString();
			Record1.SetActive(false);
			Record2.SetActive(false);
			DestrKont.SetActive(false);
			FloorKont.SetActive(false);
			CoinKont.SetActive(true);
			whiteKolo.SetActive(false);
			whiteOkrag.SetActive(false);
		
				
			rekordScore = Load.LoadFloat ("rekordScore");
			HigfFlrAch = Load.LoadFloat ("HigfFlrAch");
			skala = Load.LoadFloat ("skala");
			
			
			
			// Restores the bar to the fill that Dalej2 saved after the last count.
			lewelPrel.fillAmount =skala ;
			
			
			przeliczam = false;
			TotalScoreD = Load.LoadFloat ("TotalScoreD");
		
			zapytajORate = Load.LoadBool ("zapytORate3");
			totalScore = Load.LoadFloat ("totalScore");
			

			
			HFlrAchLebStats.text = HigfFlrAch.ToString();
			TScoreDlebStats.text = rekordScore.ToString();
			
			tScoreStatLebel.text = totalScore.ToString();
			
			lebExp.text = Org.instance.YourLevel.ToString();
			
		}
		
		/// <summary>
/// Update this instance.
/// </summary>
		public void Update ()
		{
			if(przelicz == true){
				przelicz = false;
				StartCoroutine(Przeliczanie());
			}

			if(przeliczam == false)
				TotalLebCons.text = OrgS.TotalCoins.ToString();

			

		}

		
		public IEnumerator Przeliczanie(){
			Org.PodwajaczKasy = false;
			
			przeliczam = true;
			
			Record1.SetActive(false);
			Record2.SetActive(false);
			whiteKolo.SetActive(false);
			whiteOkrag.SetActive(false);
			FloorKont.SetActive(false);
			DestrKont.SetActive(false);

			
			

			CoinKont.transform.localPosition = new Vector3(CoinKont.transform.localPosition.x,0.2f,CoinKont.transform.localPosition.z);
			
			// Strict comparison, so equalling the record does not set the flag; it must run before
			// DestructScore is reset at the end of this block.
			if(rekordScore < DestructScore){
				rekordScoreFlaga = true;
				rekordScore = DestructScore;
				Save.SaveFloat("rekordScore",rekordScore);
				TScoreDlebStats.text = rekordScore.ToString();
			}
			
			if(HigfFlrAch < OrgS.FloorAchivd){
				rekordFloorFlaga = true;
			HigfFlrAch = OrgS.FloorAchivd;
				Save.SaveFloat("HigfFlrAch",HigfFlrAch);
				HFlrAchLebStats.text = HigfFlrAch.ToString();
			}
			
			totalScore += DestructScore;
			Save.SaveFloat ("totalScore", totalScore);
			tScoreStatLebel.text = totalScore.ToString ();

			// The casts drop fractions, so 1234.9 is submitted as 1234.
			if(PlayGameServices.isSignedIn()==true)
			{
				
				long totalScoreL = (long)totalScore;
				long HigfFlrAchL = (long)HigfFlrAch;
				long rekordScoreL = (long)rekordScore;
				PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_TOTAL_SCORE",totalScoreL,string.Empty);
				PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_HIGHEST_FLOOR",HigfFlrAchL,string.Empty);
				PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_RECORD_SCORE",rekordScoreL,string.Empty);
				AchibSkypt.ZapiszAchivAndroid();
			}	
		

			// The old values are kept for the animation: with a previous total of 3000 and a run
			// score of 500, ObliczanieDestruction tweens from 3000 to 3500 and the label counts
			// from 0 to 500.
			TempDestructScore = DestructScore;
			TempTotalDestruct = TotalScoreD;
			TotalScoreD += DestructScore;
			Save.SaveFloat ("TotalScoreD", TotalScoreD);
			DestructScore = 0;
			
			TempLewelExpr = OrgS.YourLevel;
			
			TotalLebCons.text = OrgS.TotalCoins.ToString ();
			
			coinSound = 0;
			coinPcz = OrgS.TotalCoins;
			CoinKont.SetActive(true);
			
			// Target of the coin count; OrgS.TotalCoins still holds the old total here and is
			// raised only after the tween has taken it as its start value.
			TempTotalCoins = OrgS.TotalCoins + CollectedCoins;
			
			CoinKont.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
			
			
			
			// The mission panel is shown when any of the three drawn missions (indices in
			// WylosowaneMis) is marked reached in MisjeDoOsiag; otherwise the summary panels are
			// placed directly at their resting positions.
			if(AchivSkr.MisjeDoOsiag[AchivSkr.WylosowaneMis[0]]==true || AchivSkr.MisjeDoOsiag[AchivSkr.WylosowaneMis[1]]==true || AchivSkr.MisjeDoOsiag[AchivSkr.WylosowaneMis[2]]==true ){
				
				iTween.Stop(MisjeKont);
				
				iTween.MoveTo(TabelkaGw,iTween.Hash("y",2.471084f,"time",0.5f,"islocal",true,"easetype","easeInOutCubic","ignoretimescale",true));
				MisjeKont.SetActive(true);
				CaloscKont.transform.localPosition=new Vector3(CaloscKont.transform.localPosition.x,4,CaloscKont.transform.localPosition.z);
				MisjeKont.transform.localPosition=new Vector3(MisjeKont.transform.localPosition.x,2.519597f,MisjeKont.transform.localPosition.z);
				CaloscKont.SetActive(false);
				// Mission bars fill one after another, 0.6 s apart, then the panel stays for 3 s
				// before sliding out and the summary slides in from y = 4.
				yield return new WaitForSeconds (0.6f);

				if(AchivSkr.MisjeDoOsiag[AchivSkr.WylosowaneMis[0]]==true)
				StartCoroutine(MisjaPasek1());
				yield return new WaitForSeconds (0.6f);
				if(AchivSkr.MisjeDoOsiag[AchivSkr.WylosowaneMis[1]]==true)
				StartCoroutine(MisjaPasek2());
					yield return new WaitForSeconds (0.6f);
				if(AchivSkr.MisjeDoOsiag[AchivSkr.WylosowaneMis[2]]==true)
				StartCoroutine(MisjaPasek3());
				
				yield return new WaitForSeconds (3);
				iTween.MoveTo(MisjeKont,iTween.Hash("y",4,"time",0.5f,"islocal",true,"easetype","easeInOutCubic","ignoretimescale",true));
				
				
				yield return new WaitForSeconds (0.52f);
				CaloscKont.SetActive(true);
				CaloscKont.transform.localPosition=new Vector3(CaloscKont.transform.localPosition.x,4,CaloscKont.transform.localPosition.z);
				iTween.MoveTo(CaloscKont,iTween.Hash("y",2.764913f,"time",0.5f,"islocal",true,"easetype","easeInOutCubic","ignoretimescale",true));
				MisjeKont.SetActive(false);
				iTween.MoveTo(TabelkaGw,iTween.Hash("y",2.275035f,"time",0.5f,"islocal",true,"easetype","easeInOutCubic","ignoretimescale",true));
			}else{
			
				MisjeKont.SetActive(false);
				CaloscKont.SetActive(true);
				CaloscKont.transform.localPosition=new Vector3(CaloscKont.transform.localPosition.x,2.764913f,CaloscKont.transform.localPosition.z);
				TabelkaGw.transform.localPosition=new Vector3(TabelkaGw.transform.localPosition.x,2.275035f,TabelkaGw.transform.localPosition.z);
				
			}
			
			// Pops the coin panel from 0.01 to full size, matching the scale set before the
			// mission branch.
			iTween.ScaleTo (CoinKont, iTween.Hash("y",1,"x",1,"z",1,"time",0.2f,"islocal",true,"easetype","easeInOutCubic","ignoretimescale",true));
			
			GetComponent<AudioSource>().clip = fju;
			GetComponent<AudioSource>().pitch = 1;
			GetComponent<AudioSource>().Play ();
			
			yield return new WaitForSeconds (0.2f);

			
		
			
			// Duration grows with the coins won: 250 coins gives 0.5 + 250/500 = 1 s. value1 runs
			// on each step and Dalej1 runs when the tween ends.
			iTween.ValueTo(gameObject,iTween.Hash("from",OrgS.TotalCoins,"to",TempTotalCoins,"time",0.5f + CollectedCoins/500,"onupdate","value1","oncomplete","Dalej1"));
			
			
			// The total is saved as soon as the tween has started, so the stored value does not
			// depend on the animation finishing.
			OrgS.TotalCoins = OrgS.TotalCoins + CollectedCoins;
			Save.SaveFloat ("TotalCoins", OrgS.TotalCoins);
			CollectedCoins = 0;


			lewelPrel.fillAmount = skala;
			
		}
		
		public IEnumerator MisjaPasek1(){
			
			pasek1.SendMessage("ZdobyteK");
			yield return new WaitForSeconds (2);
			
		}
		
		public IEnumerator MisjaPasek2(){
			
			
			pasek2.SendMessage("ZdobyteK");
		
			yield return new WaitForSeconds (2);
			
		}
		
		public IEnumerator MisjaPasek3(){
			
			pasek3.SendMessage("ZdobyteK");
			yield return new WaitForSeconds (2);
			
		}
		
		/// <summary>
		/// Rounds each tween step up and updates the labels only when the whole number changes. For
		/// example, with coinPcz 100 a step at 142.3 shows 143 as the total and 43 as the amount
		/// gained.
		/// </summary>
		public void value1(float i){
			
			float newVal = Mathf.Ceil(i);
			if(x != newVal){
				
				x = newVal;
				TotalLebCons.text =  x.ToString();
				PlaySound1(x);
				float v = x - coinPcz;
				LebCons.text =  v.ToString();
			}
			
		}
		
		/// <summary>
		/// Pitch rises linearly from 0 to 1.5 across the count: counting from 100 to 200, the value
		/// 150 gives 50 / (100 / 1.5) = 0.75.
		/// </summary>
		public void PlaySound1(float i){
			
			GetComponent<AudioSource>().clip = audio1;
			coinSound = TempTotalCoins - coinPcz;
			float pscal = (i - coinPcz)/(coinSound/1.5f);
			
			GetComponent<AudioSource>().pitch = pscal;
			GetComponent<AudioSource>().Play();
			
			
		}
		
		
		/// <summary>
		/// Shows the floor reached 0.6 s after the coin count ends, plays two sounds 0.4 s apart
		/// and then starts the destruction count.
		/// </summary>
		public IEnumerator Dalej1(){
			
			yield return new WaitForSeconds (0.6f);
			
			CoinKont.SetActive(false);

			FloorKont.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
			FloorKont.SetActive(true);
			
			lebFloor.text = OrgS.FloorAchivd.ToString();
			
			iTween.ScaleTo(FloorKont,iTween.Hash("y",1,"x",1,"z",1,"time",0.4f,"islocal",true,"easetype","easeInOutCubic","ignoretimescale",true));
			
			
			
			GetComponent<AudioSource>().clip = fju;
			GetComponent<AudioSource>().pitch = 1.2f;
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds (0.4f);
			GetComponent<AudioSource>().clip = BongA;
			GetComponent<AudioSource>().pitch = 1.2f;
			GetComponent<AudioSource>().Play();
			StartCoroutine(ObliczanieDestruction());
		}

		
		
		/// <summary>
		/// Both tweens share the duration 0.5 + TempDestructScore/1000 (a score of 2000 takes 2.5
		/// s), so the experience bar and the score label finish together. The looping sound plays
		/// only for a positive score and is stopped by Dalej3.
		/// </summary>
		public IEnumerator ObliczanieDestruction(){
			
			
			
			DestrKont.SetActive(true);
			
			DestrKont.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
			
			iTween.ScaleTo(DestrKont,iTween.Hash("y",1,"x",1,"z",1,"time",0.4f,"islocal",true,"easetype","easeInOutCubic","ignoretimescale",true));
			
			
			yield return new WaitForSeconds (0.4f);
			
			iTween.ValueTo(gameObject,iTween.Hash("from",TempTotalDestruct,"to",TotalScoreD,"time",0.5f + TempDestructScore/1000,"onupdate","value2" , "easetype","linear","oncomplete","Dalej2"));
			
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",TempDestructScore,"time",0.5f + TempDestructScore/1000,"onupdate","value3","oncomplete","Dalej3"));
			
			if(TempDestructScore > 0){
				DestrKont.GetComponent<AudioSource>().clip = tadatada;
				DestrKont.GetComponent<AudioSource>().pitch = 1;
				DestrKont.GetComponent<AudioSource>().loop = true;
				DestrKont.GetComponent<AudioSource>().Play();
			}
		}
		
		
			
		/// <summary>
		/// x is the cumulative destruction total used as experience. The bar fill is x's position
		/// between the current and the next threshold: at level 2 with x = 5000, (5000 − 4000) /
		/// (6000 − 4000) = 0.5. Crossing the next threshold raises both level counters and plays
		/// the level-up effect. The array must have an entry at TempLewelExpr + 1; value2 stops
		/// below level 90, so that index goes up to 90.
		/// </summary>
		public void ObliczPunktySkale(float x){
		
					
				if (OrgS.YourLevel<= 0 ){
					skala = x / lewelExpVal[(int)(TempLewelExpr+1)];
				}else{
					
					skala =  (x - lewelExpVal[(int)TempLewelExpr]) / (lewelExpVal[(int)(TempLewelExpr+1)] - lewelExpVal[(int)TempLewelExpr]);
				}
				
				// A fill of exactly 0 or 1 is not written to the bar, so a threshold hit does not
				// flash the bar full or empty.
				if(skala!=0 && skala !=1)	
				lewelPrel.fillAmount=skala;
					
				if(x >=lewelExpVal[(int)(TempLewelExpr+1)] ){
					OrgS.YourLevel += 1;
					TempLewelExpr += 1;
					StartCoroutine(DodanieExpLevel());
				}

				lebExp.text= TempLewelExpr.ToString();
				
			
		}
		
		
		public void value2(float i){
			
			// At level 90 and above, experience steps are ignored and the bar stays as it is.
			if(OrgS.YourLevel < 90){
			
			float newVal = Mathf.Ceil(i);
			if(x != newVal){
				
				x = newVal;
				ObliczPunktySkale(x);		
			}
			}
			
			
			
		}
		
		public void value3(float i){
			
			float newVal = Mathf.Ceil(i);
			if(z != newVal){
				
				z = newVal;
				LebDestruct.text=  z.ToString();
				
			}
			
		}

		
		/// <summary>
		/// Saves the bar fill reached at the end of the experience tween, which Start restores next
		/// time.
		/// </summary>
		public void Dalej2(){
		
			Save.SaveFloat ("skala", skala);
			
		}
		
		/// <summary>
		/// Shows the floor badge, then the score badge 0.5 s apart, and after another second sends
		/// "ChartB" to AndrObj. przeliczam is cleared only at the end, so Update starts refreshing
		/// the coin label again only after the whole sequence.
		/// </summary>
		public IEnumerator Dalej3(){
			DestrKont.GetComponent<AudioSource>().Stop();
			DestrKont.GetComponent<AudioSource>().loop = false;
			
			yield return new WaitForSeconds (0.5f);
			
			if(rekordFloorFlaga==true){
				rekordFloorFlaga = false;
				StartCoroutine(Rekord1F());
			}
			yield return new WaitForSeconds (0.5f);
			
			if(rekordScoreFlaga==true){
				rekordScoreFlaga = false;
				StartCoroutine(Rekord2F());
			}
			
			yield return new WaitForSeconds (1);
			
			AndrObj.SendMessage("ChartB");
			
			// The review prompt is shown once, and only after a run that passed floor 90; the flag
			// is saved before the prompt is shown.
			if(zapytajORate ==false && OrgS.FloorAchivd > 90){
				
				zapytajORate =true;
				Save.SaveBool("zapytORate3",zapytajORate);
				
				// The text of the prompt depends on the language index 0–4; for any other index
				// the flag is still set and saved, but no prompt appears.
				if(Org.instance.ObslMenuS.WybranyJezyk == 0){
				EtceteraAndroid.askForReviewNow( "Do you like this game?", "Please rate so we can keep the free updates coming", false );
				EtceteraAndroid.resetAskForReview();
				}else if(Org.instance.ObslMenuS.WybranyJezyk == 1){
					EtceteraAndroid.askForReviewNow( "GefĂ¤llt Dir dieses Spiel?", "Wenn ja, bitte bewerte es, sodass wir weiterhin kostenlose Updates verĂ¶ffentlichen kĂ¶nnen.", false );
					EtceteraAndroid.resetAskForReview();			
				}else if(Org.instance.ObslMenuS.WybranyJezyk == 2){
					EtceteraAndroid.askForReviewNow( "Đ’Đ°ĐĽ ĐżĐľĐ˝Ń€Đ°Đ˛Đ¸Đ»Đ°Ń\u0081ŃŚ ŃŤŃ‚Đ° Đ¸ĐłŃ€Đ°?", "Đ•Ń\u0081Đ»Đ¸ Đ´Đ°, ĐľŃ†ĐµĐ˝Đ¸Ń‚Đµ ĐµĐłĐľ, Ń‡Ń‚ĐľĐ±Ń‹ Đ˝Đ°Ń\u0088Đ¸ ĐľĐ±Đ˝ĐľĐ˛Đ»ĐµĐ˝Đ¸ŃŹ ĐľŃ\u0081Ń‚Đ°Đ˛Đ°Đ»Đ¸Ń\u0081ŃŚ Đ±ĐµŃ\u0081ĐżĐ»Đ°Ń‚Đ˝Ń‹ĐĽĐ¸.", false );
					EtceteraAndroid.resetAskForReview();				
				}else if(Org.instance.ObslMenuS.WybranyJezyk == 3){
					EtceteraAndroid.askForReviewNow( "ä˝\u00A0ĺ–ść¬˘čż™ä¸Şć¸¸ć\u0088Źĺ\u0090—ďĽź", "ĺ¦‚ćžśĺ–ść¬˘ďĽŚčŻ·ĺ\u0088° Google Play ĺ\u0081ščŻ„ä»·ďĽŚé‚Łć\u00A0·ć\u0088‘ä»¬äľżĺŹŻä»Ąç»§ç»\u00ADćŹ\u0090äľ›ĺ…Ťč´ąçš„ć›´ć–°ă€‚", false );
					EtceteraAndroid.resetAskForReview();		
				}else if(Org.instance.ObslMenuS.WybranyJezyk == 4){
					EtceteraAndroid.askForReviewNow( "Lubisz naszÄ… grÄ™?", "JeĹ›li spodobaĹ‚a Ci siÄ™ nasza gra, prosimy oceĹ„ jÄ…. Stale pracujemy nad jej ulepszaniem.", false );
					EtceteraAndroid.resetAskForReview();		
				}
				
				
			}
			
			przeliczam = false;
			
		}
		
		/// <summary>
		/// Saves the new level right away, shows the white flash for 0.5 s and spawns a particle
		/// under SpamPartikle; the sound pitch rises with the level.
		/// </summary>
		public IEnumerator DodanieExpLevel(){
			
			whiteKolo.SetActive(true);
			whiteOkrag.SetActive(true);
			
			Save.SaveFloat ("YourLevel", OrgS.YourLevel);
			GameObject prtik1 = Instantiate (partikle1, SpamPartikle.position,SpamPartikle.rotation) as GameObject;
			prtik1.transform.parent = SpamPartikle;
			GetComponent<AudioSource>().clip = ExpAudio;
			GetComponent<AudioSource>().pitch = 0.8f+ (OrgS.YourLevel /20);
			GetComponent<AudioSource>().Play();
			
			yield return new WaitForSeconds (0.5f);
			whiteKolo.SetActive(false);
			whiteOkrag.SetActive(false);
			
		}
		
		/// <summary>
		/// Score-record badge: it shrinks from double size into place, gets a particle parented to
		/// it so the particle follows the badge, and the summary panel squashes to 0.8 and springs
		/// back to 0.93.
		/// </summary>
		public IEnumerator Rekord2F(){
			
			
			Record2.SetActive(true);
			Record2.transform.localScale = new Vector3(2,2,2);
			
			iTween.ScaleTo(Record2,iTween.Hash("y",1,"x",1,"z",1,"time",0.1f,"islocal",true,"easetype","easeOutQuad","ignoretimescale",true));
			
			yield return new WaitForSeconds (0.1f);
			
			GameObject prtik = Instantiate (partikle2, Record2.transform.position,Record2.transform.rotation) as GameObject;
			prtik.transform.parent = Record2.transform;
			
			GetComponent<AudioSource>().clip = rekordAudio;
			GetComponent<AudioSource>().pitch = 1.2f;
			GetComponent<AudioSource>().Play();
			iTween.ScaleTo(CaloscKont,iTween.Hash("y",0.8f,"x",0.8f,"z",1,"time",0.1f,"islocal",true,"easetype","easeOutQuad","ignoretimescale",true));
			
			yield return new WaitForSeconds (0.2f);
			
			iTween.ScaleTo(CaloscKont,iTween.Hash("y",0.93f,"x",0.93f,"z",1,"time",1.5f,"islocal",true,"easetype","easeOutElastic","ignoretimescale",true));
			
			
		}
		
		/// <summary>
		/// Floor-record badge, animated like Rekord2F but with pitch 1 and a lighter squash to 0.89
		/// before the spring back to 0.93.
		/// </summary>
		public IEnumerator Rekord1F(){
			
			Record1.SetActive(true);
			Record1.transform.localScale = new Vector3(2,2,2);
			
			iTween.ScaleTo(Record1,iTween.Hash("y",1,"x",1,"z",1,"time",0.1f,"islocal",true,"easetype","easeOutQuad","ignoretimescale",true));
			yield return new WaitForSeconds (0.1f);
			
			GameObject prtik2 = Instantiate (partikle2, Record1.transform.position,Record1.transform.rotation) as GameObject;
			prtik2.transform.parent = Record1.transform;
			
			GetComponent<AudioSource>().clip = rekordAudio;
			GetComponent<AudioSource>().pitch = 1;
			GetComponent<AudioSource>().Play();
			iTween.ScaleTo(CaloscKont,iTween.Hash("y",0.89f,"x",0.89f,"z",1,"time",0.1f,"islocal",true,"easetype","easeOutQuad","ignoretimescale",true));
			
			yield return new WaitForSeconds (0.2f);
			

			iTween.ScaleTo(CaloscKont,iTween.Hash("y",0.93f,"x",0.93f,"z",1,"time",1.5f,"islocal",true,"easetype","easeOutElastic","ignoretimescale",true));
			
			
		}


		

}
