/*
 * Runs the end-of-run summary screen. On enable it reads saved records, totals and the experience
 * bar fill, and rebuilds the level thresholds; if przelicz is set, it starts Przeliczanie. That
 * coroutine updates and saves records, lifetime score, destruction and coins, and posts scores
 * when signed in to Play Game Services. It can play a mission panel sequence, then hands off to a
 * chain of iTween callbacks: value1 and Dalej1 for coins and floor, value2/value3 with
 * Dalej2/Dalej3 for experience and destruction, and finally record badges and a one-time rating
 * prompt. The static DestructScore and CollectedCoins hold the run's totals and are zeroed once
 * folded into the saved totals.
 */
using UnityEngine;
using System.Collections;
using Prime31;

[System.Serializable]
public class End : MonoBehaviour
{
		public GameObject gameCentObj;
		public Org OrgS;
		public float TotalScoreD;
		public float HigfFlrAch;
		public float rekordScore;
		public UILabel HFlrAchLebStats;
		public UILabel TScoreDlebStats;
		/// <summary>
		/// Static, so it is shared by every instance; read as this run's destruction and zeroed in
		/// Przeliczanie after being added to TotalScoreD.
		/// </summary>
		public static float DestructScore;
		/// <summary>
		/// Static run coin count; added to OrgS.TotalCoins in Przeliczanie and then zeroed.
		/// </summary>
		public static float CollectedCoins;
		public int TempLewelExpr;
		public float TempDestructScore;
		public float TempTotalDestruct;
		public float TempTotalCoins;
		/// <summary>
		/// One-shot request checked in OnEnable; cleared there before the recalculation starts, so
		/// re-enabling without setting it again only refreshes labels.
		/// </summary>
		public bool przelicz;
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
		/// Level thresholds, overwritten in OnEnable so that index i holds i * 2000, e.g. [0, 2000,
		/// 4000, ...]; the length comes from the inspector.
		/// </summary>
		public float[] lewelExpVal;
		/// <summary>
		/// Last whole number handled by value1 and later by value2; both compare against it, so a
		/// change is detected against whichever callback ran last.
		/// </summary>
		public float x;
		/// <summary>
		/// Last whole number shown by value3.
		/// </summary>
		public float z;
		public GameObject AusioS;
		public AudioClip audio1;
		public AudioClip rekordAudio;
		public AudioClip ExpAudio;
		public AudioClip tadatada;
		public AudioClip fju;
		public AudioClip ChlipA;
		public AudioClip BongA;
		public AudioClip Melodia;
		public AudioClip rekordHit;
		public float coinSound;
		public float coinPcz;
		public bool rekordScoreFlaga, rekordFloorFlaga;
		/// <summary>
		/// Fraction of the current level band reached, used as the bar fill and saved under "skala"
		/// by Dalej2.
		/// </summary>
		public float skala;

		public GameObject partikle1, partikle2, whiteKolo, whiteOkrag;
		public Transform SpamPartikle;
		/// <summary>
		/// True while the summary sequence runs; set in Przeliczanie and cleared at the end of
		/// Dalej3.
		/// </summary>
		public bool przeliczam;
		public bool zapytajORate;
		public float totalScore;
		public UILabel tScoreStatLebel;
		public GameObject AndrObj;
		public Achiv AchivSkr;
		public GameObject MisjeKont;
		public GameObject TabelkaGw;
		public GameObject pasek1, pasek2, pasek3;
		public mojGameCenter AchibSkypt;




		public virtual void Start ()
		{
		}

		/// <summary>
		/// Runs each time the screen is shown: resets panel visibility and fills the labels from
		/// saved values, so the screen is correct even when no recalculation is requested.
		/// </summary>
		void OnEnable ()
		{
				float pczLevel = 0;
				AchivSkr = (Achiv)GameObject.Find ("Achivmenty").GetComponent (typeof(Achiv));				
				// Example: a length of 4 gives [0, 2000, 4000, 6000].
				for (int i = 0; i <= lewelExpVal.Length-1; i++) {
						lewelExpVal [i] = pczLevel;
						pczLevel += 2000;
				}
				TotalLebCons.text = OrgS.TotalCoins.ToString ();
				Record1.SetActive (false);
				Record2.SetActive (false);
				DestrKont.SetActive (false);
				FloorKont.SetActive (false);
				CoinKont.SetActive (true);
				whiteKolo.SetActive (false);
				whiteOkrag.SetActive (false);
				rekordScore = Load.LoadFloat ("rekordScore");
				HigfFlrAch = Load.LoadFloat ("HigfFlrAch");
				skala = Load.LoadFloat ("skala");
				lewelPrel.fillAmount = skala;
				przeliczam = false;
				TotalScoreD = Load.LoadFloat ("TotalScoreD");
				zapytajORate = Load.LoadBool ("zapytORate3");
				totalScore = Load.LoadFloat ("totalScore");
				HFlrAchLebStats.text = HigfFlrAch.ToString ();
				TScoreDlebStats.text = rekordScore.ToString ();
				tScoreStatLebel.text = totalScore.ToString ();
				lebExp.text = Org.instance.YourLevel.ToString ();
				if (przelicz) {
						przelicz = false;
						StartCoroutine (Przeliczanie ());
				}

		}

		public virtual void Update ()
		{
		}

		/// <summary>
		/// Order matters here: records are compared before DestructScore is added to the totals and
		/// zeroed, and the Temp values are captured before that reset so later stages can animate
		/// from the old values to the new ones.
		/// </summary>
		public virtual IEnumerator Przeliczanie ()
		{
				Org.PodwajaczKasy = false;
				przeliczam = true;
				Record1.SetActive (false);
				Record2.SetActive (false);
				whiteKolo.SetActive (false);
				whiteOkrag.SetActive (false);
				FloorKont.SetActive (false);
				DestrKont.SetActive (false);
				CoinKont.transform.locPosY (0.2f);

				//RECORD CHECK
				if (rekordScore < DestructScore) {
						rekordScoreFlaga = true;
						rekordScore = DestructScore;
						Save.SaveFloat ("rekordScore", rekordScore);
						TScoreDlebStats.text = rekordScore.ToString ();
				}
				if (HigfFlrAch < OrgS.FloorAchivd) {
						rekordFloorFlaga = true;
						HigfFlrAch = OrgS.FloorAchivd;
						Save.SaveFloat ("HigfFlrAch", HigfFlrAch);
						HFlrAchLebStats.text = HigfFlrAch.ToString ();
				}

				//TOTAL SCORE
				totalScore = totalScore + DestructScore;
				Save.SaveFloat ("totalScore", totalScore);
				tScoreStatLebel.text = totalScore.ToString ();

				// POST SCORES TO LEADERBOARDS
				if (PlayGameServices.isSignedIn ()) {
						// Casting to long drops any fractional part before submission.
						long totalScoreS = (long)totalScore;
						long HigfFlrAchS = (long)HigfFlrAch;
						long rekordScoreS = (long)rekordScore;
						PlayGameServices.submitScore ("YOUR_TOTAL_SCORE_LEADERBOARD_ID", totalScoreS, string.Empty);
						PlayGameServices.submitScore ("YOUR_HIGHEST_FLOOR_LEADERBOARD_ID", HigfFlrAchS, string.Empty);
						PlayGameServices.submitScore ("YOUR_RECORD_SCORE_LEADERBOARD_ID", rekordScoreS, string.Empty);
						AchibSkypt.ZapiszAchivAndroid ();
				}

				//TOTAL DESTRUCT
				TempDestructScore = DestructScore;
				TempTotalDestruct = TotalScoreD;
				TotalScoreD = TotalScoreD + DestructScore;
				Save.SaveFloat ("TotalScoreD", TotalScoreD);
				DestructScore = 0;				
				//TOTAL LEVEL
				TempLewelExpr = OrgS.YourLevel;		

				//TOTAL COINS

				TotalLebCons.text = OrgS.TotalCoins.ToString ();
				coinSound = 0;
				// Coin total before this run; value1 and PlaySound1 subtract it to get the coins
				// gained this run.
				coinPcz = OrgS.TotalCoins;
				CoinKont.SetActive (true);
				TempTotalCoins = OrgS.TotalCoins + CollectedCoins;

				// Starts nearly invisible so the later ScaleTo grows it to full size.
				CoinKont.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);






				//ANIMACJE
				if (AchivSkr.MisjeDoOsiag [AchivSkr.WylosowaneMis [0]] ||
						AchivSkr.MisjeDoOsiag [AchivSkr.WylosowaneMis [1]] || AchivSkr.MisjeDoOsiag [AchivSkr.WylosowaneMis [2]]) {
			
						iTween.Stop (MisjeKont);
			
						iTween.MoveTo (TabelkaGw, iTween.Hash ("y", 2.471084f, "time", 0.5f, "islocal", true, 
			                                               "easetype", "easeInOutCubic", "ignoretimescale", true));
			
						MisjeKont.SetActive (true);
			
						CaloscKont.transform.locPosY (4.0f);
						MisjeKont.transform.locPosY (2.519597f);
						CaloscKont.SetActive (false);
			

				
						// The 0.6 second steps let the three bars animate one after another rather
						// than together.
						yield return new WaitForSeconds (0.6f);
				
						if (AchivSkr.MisjeDoOsiag [AchivSkr.WylosowaneMis [0]]) {
								StartCoroutine (MisjaPasek1 ());
						}
						yield return new WaitForSeconds (0.6f);
						if (AchivSkr.MisjeDoOsiag [AchivSkr.WylosowaneMis [1]]) {
								StartCoroutine (MisjaPasek2 ());
						}
						yield return new WaitForSeconds (0.6f);
						if (AchivSkr.MisjeDoOsiag [AchivSkr.WylosowaneMis [2]]) {
								StartCoroutine (MisjaPasek3 ());
						}
			
						yield return new WaitForSeconds (3.0f);
			
						iTween.MoveTo (MisjeKont, iTween.Hash ("y", 4, "time", 0.5f, "islocal", true, 
			                                       "easetype", "easeInOutCubic", "ignoretimescale", true));
			
						yield return new WaitForSeconds (0.52f);
			
						CaloscKont.SetActive (true);
						CaloscKont.transform.locPosY (4.0f);
			
						iTween.MoveTo (CaloscKont, iTween.Hash ("y", 2.764913f, "time", 0.5f, "islocal", true, 
			                                        "easetype", "easeInOutCubic", "ignoretimescale", true));
			
						MisjeKont.SetActive (false);
						
						iTween.MoveTo (TabelkaGw, iTween.Hash ("y", 2.275035f, "time", 0.5f, "islocal", true, 
			                                       "easetype", "easeInOutCubic", "ignoretimescale", true));

				} else {
						// Without a finished mission, the panels are placed directly at the
						// positions the animated branch ends on.
						MisjeKont.SetActive (false);			
						CaloscKont.SetActive (true);
						CaloscKont.transform.locPosY (2.764913f);
						TabelkaGw.transform.locPosY (2.275035f);
				}


				iTween.ScaleTo (CoinKont, iTween.Hash ("y", 1, "x", 1, "z", 1, "time", 0.2f, 
		                                       "islocal", true, "easetype", "easeInOutCubic", "ignoretimescale", true));
		
				GetComponent<AudioSource>().clip = fju;
				GetComponent<AudioSource>().pitch = 1;
				GetComponent<AudioSource>().Play ();	
		
				yield return new WaitForSeconds (0.2f);
		
		

				// Duration grows with the coins: 0.5 + CollectedCoins / 500, e.g. 250 coins gives
				// 1 second. value1 is called on each update and Dalej1 at the end. The lines below
				// run immediately, because the tween only progresses over later frames.
				iTween.ValueTo (gameObject, iTween.Hash ("from", OrgS.TotalCoins, "to", TempTotalCoins, 
		                                         "time", 0.5f + CollectedCoins / 500, "onupdate", "value1", "oncomplete", "Dalej1"));
		
				// The new total is saved at once while the counter is still animating; the tween
				// already holds its start and end values.
				OrgS.TotalCoins = OrgS.TotalCoins + CollectedCoins;		
				Save.SaveFloat ("TotalCoins", OrgS.TotalCoins);
				CollectedCoins = 0;
				lewelPrel.fillAmount = skala;
		}

		/// <summary>
		/// Tells the first mission bar to run its ZdobyteK handler, then waits.
		/// </summary>
		public virtual IEnumerator MisjaPasek1 ()
		{				
				pasek1.SendMessage ("ZdobyteK");
				yield return new WaitForSeconds (2.0f);
		
		}

		public virtual IEnumerator MisjaPasek2 ()
		{				
				pasek2.SendMessage ("ZdobyteK");
				yield return new WaitForSeconds (2.0f);
		
		}

		public virtual IEnumerator MisjaPasek3 ()
		{
				pasek3.SendMessage ("ZdobyteK");	
				yield return new WaitForSeconds (2.0f);
		
		}

		/// <summary>
		/// Rounds the tween value up and acts only when the whole number changes, so the labels and
		/// the sound update once per coin step. Example: coinPcz 100 and a tween value of 137.2
		/// give x = 138, a total of 138 and a run count of 38.
		/// </summary>
		public virtual void value1 (float i)
		{

				float globalCoins = Mathf.Ceil (i);
				if (x != globalCoins) {
						x = globalCoins;
						TotalLebCons.text = x.ToString ();
						PlaySound1 (x);


						float OnlyBattleScore = x - coinPcz;
						LebCons.text = OnlyBattleScore.ToString ();
				}		
		}

		public virtual void PlaySound1 (float i)
		{
				GetComponent<AudioSource>().clip = audio1;			
				coinSound = TempTotalCoins - coinPcz;
				// Pitch rises linearly to 1.5 at the final count. Example: 40 coins gained, at 20
				// of them the pitch is 20 / (40 / 1.5) = 0.75.
				float pit = ((i - coinPcz) / (coinSound / 1.5f));
				GetComponent<AudioSource>().pitch = pit;
				GetComponent<AudioSource>().Play ();
		}

		/// <summary>
		/// Runs after the coin count: hides the coin panel, pops in the floor panel with two
		/// sounds, then starts the destruction stage.
		/// </summary>
		public virtual IEnumerator Dalej1 ()
		{
				yield return new WaitForSeconds (0.6f);
				CoinKont.SetActive (false);		
		
				FloorKont.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
				FloorKont.SetActive (true);
				lebFloor.text = OrgS.FloorAchivd.ToString ();
				iTween.ScaleTo (FloorKont, iTween.Hash ("y", 1, "x", 1, "z", 1, "time", 0.4f, "islocal", true, 
		                                        "easetype", "easeInOutCubic", "ignoretimescale", true));
				GetComponent<AudioSource>().clip = fju;
				GetComponent<AudioSource>().pitch = 1.2f;
				GetComponent<AudioSource>().Play ();
				yield return new WaitForSeconds (0.4f);
				GetComponent<AudioSource>().clip = BongA;
				GetComponent<AudioSource>().pitch = 1.2f;
				GetComponent<AudioSource>().Play ();
				StartCoroutine (ObliczanieDestruction ());
		}

		/// <summary>
		/// Both tweens last 0.5 + TempDestructScore / 1000 seconds, e.g. 3000 gives 3.5 seconds, so
		/// the experience bar and the run counter finish together. The looping sound plays only for
		/// a positive score and is stopped in Dalej3.
		/// </summary>
		public virtual IEnumerator ObliczanieDestruction ()
		{
				DestrKont.SetActive (true);
				DestrKont.transform.localScale = new Vector3 (0.01f, 0.01f, 0.01f);
				iTween.ScaleTo (DestrKont, iTween.Hash ("y", 1, "x", 1, "z", 1, "time", 0.4f, "islocal", true, 
		                                        "easetype", "easeInOutCubic", "ignoretimescale", true));		
				yield return new WaitForSeconds (0.4f);
		
				// Experience comes from the lifetime destruction total, which value2 compares
				// against the lewelExpVal thresholds.
				iTween.ValueTo (gameObject, iTween.Hash ("from", TempTotalDestruct, "to", TotalScoreD, "time", 0.5f
		                                         + TempDestructScore / 1000, "onupdate", "value2", "easetype", "linear", "oncomplete", "Dalej2"));
		
				iTween.ValueTo (gameObject, iTween.Hash ("from", 0, "to", TempDestructScore, "time", 0.5f
		                                         + TempDestructScore / 1000, "onupdate", "value3", "oncomplete", "Dalej3"));
		
				if (TempDestructScore > 0) {
						DestrKont.GetComponent<AudioSource>().clip = tadatada;
						DestrKont.GetComponent<AudioSource>().pitch = 1;
						DestrKont.GetComponent<AudioSource>().loop = true;
						DestrKont.GetComponent<AudioSource>().Play ();
				}
		}

		/// <summary>
		/// Maps the lifetime destruction x to a fraction of the current level band. Example: at
		/// level 2 with thresholds 4000 and 6000, x = 5000 gives (5000 - 4000) / 2000 = 0.5; at
		/// level 0, x = 500 gives 500 / 2000 = 0.25. The branch tests OrgS.YourLevel but indexes
		/// with TempLewelExpr; the two start equal and rise together.
		/// </summary>
		public virtual void ObliczPunktySkale (float x)
		{
				print ("TUTAJ!!!!!!!!!1111111111111111111  skala  " + skala);
				if (OrgS.YourLevel <= 0) {
						skala = x / lewelExpVal [(TempLewelExpr + 1)];
				} else {
						skala = (x - lewelExpVal [TempLewelExpr]) / (lewelExpVal [(TempLewelExpr + 1)] - lewelExpVal [TempLewelExpr]);
				}
		
				// Exact 0 or 1 leaves the bar as it was, so it is not set empty or full right at a
				// band edge.
				if (skala != 0 && skala != 1) {
						lewelPrel.fillAmount = skala;
				}
				
				
				// Because the thresholds ascend, the second test holds whenever the first does.
				// Only one level is added per call, so crossing several thresholds advances one
				// level per later value change.
				if (x >= lewelExpVal [TempLewelExpr + 1] && lewelExpVal [TempLewelExpr] <= x) {
						OrgS.YourLevel++;
						TempLewelExpr++;
						StartCoroutine (DodanieExpLevel ());
				}
				
				lebExp.text = TempLewelExpr.ToString ();
		}

		public virtual void value2 (float i)
		{
				// From level 90 on, the bar and the level stop changing.
				if (OrgS.YourLevel < 90) {
						print ("TUTAJ!!!!!!!!!1");
						float globalDestruct = Mathf.Ceil (i);
						if (x != globalDestruct) {
								x = globalDestruct;
                             
								ObliczPunktySkale (x);
						}
				}
		}
	
		/// <summary>
		/// Run destruction counter, rounded up and written only when the whole number changes.
		/// </summary>
		public virtual void value3 (float i)
		{
				float globalDcons = Mathf.Ceil (i);
				if (z != globalDcons) {
						z = globalDcons;			
						LebDestruct.text = z.ToString ();
				
				}
		}

		/// <summary>
		/// Saves the final bar fraction after the experience tween, so OnEnable can restore the bar
		/// next time.
		/// </summary>
		public virtual void Dalej2 ()
		{		
				Save.SaveFloat ("skala", skala);
		}

		/// <summary>
		/// Runs after the destruction count: stops the loop, shows the floor badge and then the
		/// score badge 0.5 seconds apart when records were set, then sends ChartB to AndrObj.
		/// </summary>
		public virtual IEnumerator Dalej3 ()
		{
				DestrKont.GetComponent<AudioSource>().Stop ();
				DestrKont.GetComponent<AudioSource>().loop = false;
				yield return new WaitForSeconds (0.5f);
				if (rekordFloorFlaga) {
						rekordFloorFlaga = false;					
						StartCoroutine (Rekord1F ());
				}
				yield return new WaitForSeconds (0.5f);
				if (rekordScoreFlaga) {
						rekordScoreFlaga = false;										
						StartCoroutine (Rekord2F ());
				}				



				yield return new WaitForSeconds (1.0f);
				AndrObj.SendMessage ("ChartB");
				// Asked at most once: the flag is saved under "zapytORate3" and only set when the
				// floor reached is above 90. WybranyJezyk 0 to 4 selects the text; any other value
				// shows no prompt, though the flag is still saved.
				if (!zapytajORate) {
						if (OrgS.FloorAchivd>90) {						
								zapytajORate = true;
								Save.SaveBool ("zapytORate3", zapytajORate);
								if (Org.instance.ObslMenuS.WybranyJezyk == 0) {
										EtceteraAndroid.askForReviewNow ("Do you like this game?", "Please rate so we can keep the free updates coming", false);
										EtceteraAndroid.resetAskForReview ();
								} else if (Org.instance.ObslMenuS.WybranyJezyk == 1) {
										EtceteraAndroid.askForReviewNow ("GefĂ¤llt Dir dieses Spiel?", "Wenn ja, bitte bewerte es, sodass wir weiterhin kostenlose Updates verĂ¶ffentlichen kĂ¶nnen.", false);
										EtceteraAndroid.resetAskForReview ();
								} else if (Org.instance.ObslMenuS.WybranyJezyk == 2) {
										EtceteraAndroid.askForReviewNow ("Đ’Đ°ĐĽ ĐżĐľĐ˝Ń€Đ°Đ˛Đ¸Đ»Đ°Ń\u0081ŃŚ ŃŤŃ‚Đ° Đ¸ĐłŃ€Đ°?", "Đ•Ń\u0081Đ»Đ¸ Đ´Đ°, ĐľŃ†ĐµĐ˝Đ¸Ń‚Đµ ĐµĐłĐľ, Ń‡Ń‚ĐľĐ±Ń‹ Đ˝Đ°Ń\u0088Đ¸ ĐľĐ±Đ˝ĐľĐ˛Đ»ĐµĐ˝Đ¸ŃŹ ĐľŃ\u0081Ń‚Đ°Đ˛Đ°Đ»Đ¸Ń\u0081ŃŚ Đ±ĐµŃ\u0081ĐżĐ»Đ°Ń‚Đ˝Ń‹ĐĽĐ¸.", false);
										EtceteraAndroid.resetAskForReview ();
								} else if (Org.instance.ObslMenuS.WybranyJezyk == 3) {
										EtceteraAndroid.askForReviewNow ("ä˝ ĺ–ść¬˘čż™ä¸Şć¸¸ć\u0088Źĺ\u0090—ďĽź", "ĺ¦‚ćžśĺ–ść¬˘ďĽŚčŻ·ĺ\u0088° Google Play ĺ\u0081ščŻ„ä»·ďĽŚé‚Łć ·ć\u0088‘ä»¬äľżĺŹŻä»Ąç»§ç»\u00ADćŹ\u0090äľ›ĺ…Ťč´ąçš„ć›´ć–°ă€‚", false);
										EtceteraAndroid.resetAskForReview ();
								} else if (Org.instance.ObslMenuS.WybranyJezyk == 4) {
										EtceteraAndroid.askForReviewNow ("Lubisz naszÄ… grÄ™?", "JeĹ›li spodobaĹ‚a Ci siÄ™ nasza gra, prosimy oceĹ„ jÄ…. Stale pracujemy nad jej ulepszaniem.", false);
										EtceteraAndroid.resetAskForReview ();
								}
				
						}
				}

				// Ends the busy state and resets the coin label to the saved total, which the last
				// rounded tween frame may not have shown exactly.
				przeliczam = false;
				TotalLebCons.text = OrgS.TotalCoins.ToString ();
		}

		/// <summary>
		/// Level-up effect: flashes the white shapes for 0.5 seconds, saves the level and spawns
		/// particles under SpamPartikle. YourLevel is an integer type, so YourLevel / 20 uses
		/// integer division: levels 0 to 19 give pitch 0.8, and 20 to 39 give 1.8.
		/// </summary>
		public virtual IEnumerator DodanieExpLevel ()
		{
				GameObject partIns;
				whiteKolo.SetActive (true);
				whiteOkrag.SetActive (true);
				Save.SaveFloat ("YourLevel", OrgS.YourLevel);
				partIns = (GameObject)Instantiate (partikle1, SpamPartikle.position, SpamPartikle.rotation);
				partIns.transform.parent = SpamPartikle;
				GetComponent<AudioSource>().clip = ExpAudio;
				GetComponent<AudioSource>().pitch = 0.8f + OrgS.YourLevel / 20;
				GetComponent<AudioSource>().Play ();
				yield return new WaitForSeconds (0.5f);
				whiteKolo.SetActive (false);
				whiteOkrag.SetActive (false);
		
		}

		/// <summary>
		/// Score record badge: shrinks from scale 2 to 1, spawns particles and plays a sound, then
		/// squeezes the whole panel to 0.8 before it springs back to 0.93.
		/// </summary>
		public virtual IEnumerator Rekord2F ()
		{
				GameObject partIns;
				Record2.SetActive (true);
				Record2.transform.localScale = new Vector3 (2, 2, 2);
				iTween.ScaleTo (Record2, iTween.Hash ("y", 1, "x", 1, "z", 1, "time", 0.1f, 
		                                      "islocal", true, "easetype", "easeOutQuad", "ignoretimescale", true));		
				yield return new WaitForSeconds (0.1f);
				partIns = (GameObject)Instantiate (partikle2, Record2.transform.position, Record2.transform.rotation);
				partIns.transform.parent = Record2.transform;
				GetComponent<AudioSource>().clip = rekordAudio;
				GetComponent<AudioSource>().pitch = 1.2f;
				GetComponent<AudioSource>().Play ();
				iTween.ScaleTo (CaloscKont, iTween.Hash ("y", 0.8f, "x", 0.8f, "z", 1, "time", 0.1f, 
		                                         "islocal", true, "easetype", "easeOutQuad", "ignoretimescale", true));
				yield return new WaitForSeconds (0.2f);
				iTween.ScaleTo (CaloscKont, iTween.Hash ("y", 0.93f, "x", 0.93f, "z", 1, "time", 1.5f, 
		                                         "islocal", true, "easetype", "easeOutElastic", "ignoretimescale", true));		

		}

		/// <summary>
		/// Floor record badge: the same sequence as Rekord2F, with pitch 1.0 and a lighter squeeze
		/// to 0.89.
		/// </summary>
		public virtual IEnumerator Rekord1F ()
		{
				GameObject partIns;
				Record1.SetActive (true);
				Record1.transform.localScale = new Vector3 (2, 2, 2);
				iTween.ScaleTo (Record1, iTween.Hash ("y", 1, "x", 1, "z", 1, "time", 0.1f, 
		                                      "islocal", true, "easetype", "easeOutQuad", "ignoretimescale", true));		
				yield return new WaitForSeconds (0.1f);
				partIns = (GameObject)Instantiate (partikle2, Record1.transform.position, Record1.transform.rotation);
				partIns.transform.parent = Record1.transform;
				GetComponent<AudioSource>().clip = rekordAudio;
				GetComponent<AudioSource>().pitch = 1.0f;
				GetComponent<AudioSource>().Play ();
				iTween.ScaleTo (CaloscKont, iTween.Hash ("y", 0.89f, "x", 0.89f, "z", 1, "time", 0.1f, 
		                                         "islocal", true, "easetype", "easeOutQuad", "ignoretimescale", true));
				yield return new WaitForSeconds (0.2f);
				iTween.ScaleTo (CaloscKont, iTween.Hash ("y", 0.93f, "x", 0.93f, "z", 1, "time", 1.5f, 
		                                         "islocal", true, "easetype", "easeOutElastic", "ignoretimescale", true));		

		}
	
	
	
	
}
