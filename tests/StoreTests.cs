// From the start: the store, buying with coins, bank purchases, social coins, links and rating, Play Games and ads.
using System;
using System.Collections.Generic;
using System.IO;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>
/// The constructor redirects the console and Dispose puts it back. xUnit makes a fresh instance for
/// each test, so log holds only that test's output, which the asserts search for the calls the
/// stubs print.
/// </summary>
public class StoreTests : World, IDisposable
{
	readonly StringWriter log = new StringWriter();
	readonly TextWriter console = Console.Out;

	public StoreTests() { Console.SetOut(log); }

	void IDisposable.Dispose()
	{
		Console.SetOut(console);
		// The bare name Dispose cannot reach the explicit implementation, so this call goes to the
		// inherited method.
		Dispose();
	}

	/// <summary>
	/// Each line is split on spaces into one command, so no argument can contain a space.
	/// </summary>
	static void Run(params string[] lines) { foreach (string l in lines) Program.Run(l.Split(' ')); }
	static Store store { get { return Find<Store>("Store"); } }
	static Org org { get { return Org.instance; } }
	static AudioSource sound { get { return store.ASource.GetComponent<AudioSource>(); } }
	/// <summary>
	/// Owned and Chosen keep one character per item for the first 28 items. Substring throws if the
	/// saved string is shorter than that.
	/// </summary>
	static string Owned { get { return PlayerPrefs.GetString("StorePlayerObj").Substring(0, 28); } }
	static string Chosen { get { return PlayerPrefs.GetString("WybranySPlayerObj").Substring(0, 28); } }

	void OpenStore(float coins = 0)
	{
		// The total is set before Launch so the game starts with it. The menu button and 90 frames
		// then open the store.
		PlayerPrefs.SetFloat("TotalCoins", coins);
		Launch();
		Run("tap btnClickMenu2", "frames 90");
	}

	/// <summary>Saved state of a player who has seen the tutorials and played once, so the next run is an even one.</summary>
	void LaunchForARun()
	{
		// The flags mark the tutorials as seen, and NaliczajGry at 1 makes the next game an even
		// one.
		foreach (string t in new[] { "tut1Byl", "tut3Byl", "tut4Byl" }) PlayerPrefs.SetInt(t, 1);
		PlayerPrefs.SetInt("NaliczajGry", 1);
		Launch(120);
	}

	[Fact]
	public void StoreBrowsing_TabsArrowsSwipesLocksAndInfo()
	{
		OpenStore();
		Assert.Equal("Classic", store.TytulLabel.text);
		Run("tap BTNstRight", "frames 30");
		// Afro is the item right of Classic, at 1000. A left swipe from x 480 goes on to Punk,
		// which shows level lock 3, and a right swipe plus the left arrow come back to Classic.
		Assert.Equal("Afro", store.TytulLabel.text);
		Assert.Equal("1000", store.KupCena.text);
		Run("swipe left 480 128", "frames 30");
		Assert.Equal("Punk", store.TytulLabel.text);
		Assert.True(store.UnlockEarly.activeSelf && store.LExpLock.activeSelf);
		Assert.Equal("3", store.LExpLoxkLebel.text);
		Run("swipe right 480 128", "frames 30", "tap BTNstLeft", "frames 30");
		Assert.Equal("Classic", store.TytulLabel.text);

		Run("tap BtnStore2", "frames 30");
		Assert.Equal("Safe life", store.TytulLabel.text);
		Run("tap BTNstLeft", "frames 40");
		// Left of Safe life is Extra Fuel, locked by a mission, with its third star shown and no
		// buy button.
		Assert.Equal("Extra Fuel", store.TytulLabel.text);
		Assert.True(store.UnlockMision.activeSelf && store.Gwiazdki[2].activeSelf);
		Assert.False(store.BtnKupObj.activeSelf);
		Run("tap BtnStore3", "frames 30");
		Assert.Equal("Money Magnet", store.TytulLabel.text);
		Run("tap BtnStore4", "frames 30");
		// Without AndroidWer the bank page shows BankIos and hides the info button, which returns
		// on the first tab.
		Assert.True(store.BankIos.activeSelf);
		Assert.False(store.infoBtn.activeSelf);

		Run("tap BtnStore1", "frames 30", "tap btnInfoStore", "frames 30");
		Assert.True(store.OpisObj.activeSelf);
		Run("tap BtnZamykOpis", "frames 30");
		Assert.False(store.OpisObj.activeSelf);
		Assert.True(store.infoBtn.activeSelf);
	}

	[Fact]
	public void BuyingWithCoins_SavesTheItemAndSelectsAHead()
	{
		OpenStore(1500);
		Run("tap BTNstRight", "frames 30", "tap btnKup", "frames 2");
		// Worked: Afro costs 1000, so 1500 - 1000 leaves 500, both in memory and saved.
		Assert.Equal(500f, org.TotalCoins);
		Assert.Equal(500f, PlayerPrefs.GetFloat("TotalCoins"));
		// Owned gains item 1 beside item 0, and Chosen moves to item 1 only. The clip played is
		// CashSound.
		Assert.StartsWith("011", Owned);
		Assert.StartsWith("001", Chosen);
		Assert.Same(store.CashSound, sound.clip);
		Assert.True(store.GotIt.activeSelf);
		Assert.False(store.BtnKupObj.activeSelf); // an owned item offers no buy button any more

		Run("tap BTNstLeft", "frames 30", "tap btnSelectStore", "frames 2");
		// Selecting item 0 moves the chosen flag back to it.
		Assert.StartsWith("010", Chosen);
		Assert.True(store.GotIt.activeSelf);
	}

	[Fact]
	public void BankPurchases_PaidOnlyByTheTestsOwnCall()
	{
		Launch();
		// The flag is set after launch and before the store opens, so the bank page shown is the
		// Android one.
		org.AndroidWer = true; // the Android build's bank page
		Run("tap btnClickMenu2", "frames 90", "tap BtnStore4", "frames 30");
		string[] skus = { "small_coin_pack_cr", "large_coin_pack_cr", "mega_coin_pack_rc" };
		float[] totals = { 2000, 14000, 64000 };
		for (int i = 0; i < 3; i++)
		{
			Run("tap btnZakupAndr" + (i + 1), "frames 5");
			// The stub logs the purchase as unpaid, and the total stays as it was until the test
			// calls purchaseSucceeded itself.
			Assert.Contains("GoogleIAB.purchaseProduct " + skus[i] + ": unpaid", log.ToString());
			Assert.Equal(i == 0 ? 0 : totals[i - 1], org.TotalCoins);
			GoogleIABManager.purchaseSucceeded(skus[i]);
			Run("frames 2");
			// Worked: 2000, then 2000 + 12000 = 14000, then 14000 + 50000 = 64000. Each sku is
			// absent from ownedProducts afterwards.
			Assert.Equal(totals[i], PlayerPrefs.GetFloat("TotalCoins"));
			Assert.DoesNotContain(skus[i], GoogleIAB.ownedProducts);
		}
		Assert.True(Find<PanelZakupow>("PanelZakupow").ZakupMega_3.activeSelf);

		Run("tap btnKupRemovAd", "frames 5");
		// Remove-ads is set only after the success call, which also logs the banner's removal.
		Assert.Equal(0, PlayerPrefs.GetInt("ReklWylaczone"));
		GoogleIABManager.purchaseSucceeded("remove_ads_rc");
		Run("frames 2");
		Assert.Equal(1, PlayerPrefs.GetInt("ReklWylaczone"));
		Assert.Contains("AdMobAndroid.destroyBanner", log.ToString());
	}

	[Fact]
	public void IosCoinPacks_PaidOnlyByTheTestsOwnCall()
	{
		OpenStore(500);
		// Both test buttons log an unpaid purchase, and only the large pack is then paid: 500 +
		// 12000 = 12500.
		Run("tap BtnStore4", "frames 30", "tap btnTest", "tap btn2test", "frames 5");
		Assert.Contains("StoreKitBinding.purchaseProduct small_coin_pack_cr x1: unpaid", log.ToString());
		Assert.Contains("StoreKitBinding.purchaseProduct large_coin_pack_cr x1: unpaid", log.ToString());
		Assert.Equal(500f, org.TotalCoins);
		StoreKitManager.purchaseSuccessful("large_coin_pack_cr");
		Run("frames 1");
		Assert.Equal(12500f, PlayerPrefs.GetFloat("TotalCoins"));
	}

	[Fact]
	public void SocialButtons_OpenThePageAndPayTwoHundredCoins()
	{
		OpenStore();
		Run("tap BtnStore4", "frames 30");
		string[] buttons = { "getFaceBookLike", "GetTwiterLike", "GetYoutubeLike" };
		string[] keys = { "KliknietyFacebook", "KliknietyTwiter", "kliknietyYoutube" };
		string[] boxes = { "FaceLikeKont", "TwiterKont", "youtubeKont" };
		for (int i = 0; i < 3; i++)
		{
			Run("tap " + buttons[i], "frames 100");
			// Worked: each button pays 200 after 100 frames, so the saved totals read 200, 400 and
			// 600. Its flag is saved and its box is gone.
			Assert.Equal(200f * (i + 1), PlayerPrefs.GetFloat("TotalCoins"));
			Assert.Equal(1, PlayerPrefs.GetInt(keys[i]));
			Assert.Null(GameObject.Find(boxes[i]));
		}
		Assert.Contains("showWebView http://www.facebook.com/samplestudio", log.ToString());
		Assert.Contains("showWebView https://www.youtube.com/user/samplestudio", log.ToString());

		// A later launch keeps the used buttons hidden.
		EngineLoop.Reset();
		// The saved values survive EngineLoop.Reset. The relaunch reads 600 coins and shows no
		// used box, while FreeCoins remains.
		Launch();
		Run("tap btnClickMenu2", "frames 90", "tap BtnStore4", "frames 30");
		Assert.NotNull(GameObject.Find("FreeCoins"));
		foreach (string box in boxes) Assert.Null(GameObject.Find(box));
		Assert.Equal(600f, org.TotalCoins);
	}

	[Fact]
	public void LinksOpenTheirPages_AndRatingIsAskedOnceAtTheEnd()
	{
		Launch();
		Run("tap ReklamaDh2", "tap Reklama", "tap btnFacebook", "tap btnTwitter", "tap BtnMoreGames", "tap BtnRate");
		foreach (string page in new[] { "OpenURL market://details?id=com.evledor.dragonhills2", "OpenURL market://details?id=com.example.firstgame",
			"showWebView http://www.facebook.com/evledorgames", "showWebView https://twitter.com/example_studio",
			"showWebView http://www.evledor.com/our-games/", "askForReviewNow Do you like this game?" })
			Assert.Contains(page, log.ToString());

		// Two runs ending above floor 90: End asks for a review after the first only.
		for (int run = 0; run < 2; run++)
		{
			// The count of askForReviewNow is the number of pieces minus one. Two means BtnRate's
			// request plus one from the first run's end, and zapytORate3 records that the question
			// was asked.
			org.pietro = 95;
			org.KWyjscie();
			Run("frames 600");
		}
		Assert.Equal(2, log.ToString().Split("askForReviewNow").Length - 1);
		Assert.Equal(1, PlayerPrefs.GetInt("zapytORate3"));
	}

	[Fact]
	public void PlayGames_SignsInOnTheLeaderboardButtonThenShowsBoardsAndSendsScoresAndAchievements()
	{
		// Only the first flag of AchivMent is set, and the best floor is 100. Before sign-in the
		// achievements button logs nothing, and the first leaderboard tap only signs in.
		PlayerPrefs.SetString("AchivMent", "10000000000000");
		PlayerPrefs.SetFloat("HigfFlrAch", 100);
		Launch(150);
		Run("tap btn_achiv");
		Assert.DoesNotContain("showAchievements", log.ToString());
		Run("tap btnLead");
		Assert.Contains("PlayGameServices.authenticate", log.ToString());
		Assert.DoesNotContain("showLeaderboards", log.ToString());
		Run("tap btnLead", "tap btn_achiv");
		Assert.Contains("PlayGameServices.showLeaderboards", log.ToString());
		Assert.Contains("PlayGameServices.showAchievements", log.ToString());
		// The end of a run sends the best floor (kept, as this run's is lower) and the achievements won, and no other.
		org.pietro = 40;
		org.KWyjscie();
		Run("frames 400");
		Assert.Contains("PlayGameServices.submitScore YOUR_LEADERBOARD_ID_HIGHEST_FLOOR 100", log.ToString());
		Assert.Contains("PlayGameServices.unlockAchievement ACHIEVEMENT_ID_00", log.ToString());
		Assert.DoesNotContain("ACHIEVEMENT_ID_01", log.ToString());
	}

	[Fact]
	public void Ads_BannerInterstitialAndReviveOffer()
	{
		PlayerPrefs.SetInt("ReklWylaczone", 1);
		Launch(120);
		// With ReklWylaczone at 1 no banner is created. After the reset and the deleted key, the
		// relaunch creates one.
		Assert.DoesNotContain("createBanner", log.ToString());

		EngineLoop.Reset();
		PlayerPrefs.DeleteKey("ReklWylaczone");
		LaunchForARun();
		Assert.Contains("AdMobAndroid.createBanner", log.ToString());
		// A ready interstitial is shown once the run starts from the menu.
		AdMobAndroid.interstitialReadyForTest = true;
		Run("tap btnClickMenu4", "frames 200");
		Assert.Contains("AdMobAndroid.displayInterstitial", log.ToString());

		Advertisement.readyForTest = true;
		// Org.zabity marks the player dead. With an ad ready, watching it sets CzyBylUnityAds,
		// hides the revive button and returns to page 4.
		Org.zabity = true;
		Run("frames 150", "tap btnReviewUnityAds", "frames 5");
		Assert.Contains("Advertisement.Show watched", log.ToString());
		Assert.True(org.CzyBylUnityAds);
		Assert.False(org.BtnReviev.activeSelf);
		Assert.Equal(4, org.Podstrona);
	}

	[Fact]
	public void Ads_NoneReady_NoInterstitialAndNoReviveOffer()
	{
		LaunchForARun();
		Run("tap btnClickMenu4", "frames 200");
		Org.zabity = true;
		bool offered = false;
		// Thirty polls of ten frames make 300 frames, with offered kept sticky. The run must end
		// on page 5 with no interstitial.
		for (int i = 0; i < 30; i++) { Run("frames 10"); offered |= org.BtnReviev.activeSelf; }
		Assert.False(offered);
		Assert.DoesNotContain("displayInterstitial", log.ToString());
		Assert.Equal(5, org.Podstrona);
	}

	[Fact]
	public void Kup_TooFewCoins_SoundsTheErrorAndChangesNothing()
	{
		OpenStore(200);
		Run("tap BtnStore2", "frames 30");
		// Stopping the sound first means that isPlaying below proves a new play of Error.
		sound.Stop();
		Run("tap btnKup", "frames 2");
		Assert.Same(store.Error, sound.clip);
		Assert.True(sound.isPlaying);
		Assert.Equal(200f, org.TotalCoins);
		// Assert.Single with true requires exactly one owned entry in StorePlayerObj.
		Assert.Single(org.StorePlayerObj, true); // the first head only, owned from the start
	}

	[Fact]
	public void Kup_LockedItems_ByLevelCostTheEarlyPrice_ByMissionLevelNotForSale()
	{
		OpenStore(2000);
		Run("tap BTNstRight", "frames 30", "tap BTNstRight", "frames 30");
		// Two steps right is item 3, locked by level, with an early price of 3000. 2000 coins buy
		// nothing, and 3500 leave 500 with item 3 owned.
		Assert.Equal("3000", store.cenaUnlockEarly.text);
		Run("tap btnKup", "frames 2");
		Assert.Same(store.Error, sound.clip);
		Assert.Equal(2000f, org.TotalCoins);
		Assert.StartsWith("0100", Owned);
		org.TotalCoins = 3500;
		Run("tap btnKup", "frames 2");
		Assert.Equal(500f, PlayerPrefs.GetFloat("TotalCoins"));
		Assert.StartsWith("0101", Owned);

		// The mission-locked item stays unsold even with 9000 coins.
		org.TotalCoins = 9000;
		Run("tap BtnStore2", "frames 30", "tap BTNstLeft", "frames 40");
		Assert.True(store.UnlockMision.activeSelf);
		Run("tap btnKup", "frames 2");
		Assert.Equal(9000f, org.TotalCoins);
	}

	[Fact]
	public void Kup_LiteVersion_SellsNothing()
	{
		PlayerPrefs.SetFloat("TotalCoins", 5000);
		Launch();
		// Lite is set after Launch and before the store opens. No buy button shows, and a forced
		// btnKup spends nothing.
		org.LiteWer = true;
		Run("tap btnClickMenu2", "frames 90", "tap BTNstRight", "frames 30");
		Assert.False(store.BtnKupObj.activeSelf);
		Run("tap BTNstRight", "frames 30", "tap btnKup", "frames 2");
		// Splitting on Environment.NewLine makes Contains match only a whole line reading Link.
		Assert.Contains("Link", log.ToString().Split(Environment.NewLine));
		Assert.Equal(5000f, org.TotalCoins);
		Assert.StartsWith("0100", Owned);
	}

	[Fact]
	public void SelectingAHead_DropsTheOtherHeadButKeepsTheUpgrades()
	{
		// Worked: the string is 3 + 18 + 1 + 23 = 45 characters, with items 1, 2 and 21 owned and
		// items 2 and 21 chosen.
		PlayerPrefs.SetString("StorePlayerObj", "011" + new string('0', 18) + "1" + new string('0', 23));
		PlayerPrefs.SetString("WybranySPlayerObj", "001" + new string('0', 18) + "1" + new string('0', 23));
		OpenStore();
		Assert.True(store.BtnSelectObj.activeSelf);
		Run("tap btnSelectStore", "frames 2");
		// Selecting item 1 drops item 2 and keeps item 21. The expected string is 3 + 18 + 1 + 6 =
		// 28 characters, the length Chosen reads.
		Assert.Equal("010" + new string('0', 18) + "1" + "000000", Chosen);
		Assert.False(store.BtnSelectObj.activeSelf);
	}

	[Fact]
	public void Bank_UnconnectedOrUnpaidGrantsNothing_AndAdsAreRemovedOnce()
	{
		Launch(10);
		// Ten frames after launch the tap logs no purchase. Sixty frames later it logs an unpaid
		// one.
		Run("tap btnKupRemovAd");
		Assert.DoesNotContain("purchaseProduct", log.ToString());
		Run("frames 60", "tap btnKupRemovAd", "frames 60");
		Assert.Contains("purchaseProduct remove_ads_rc: unpaid", log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("ReklWylaczone"));

		GoogleIABManager.purchaseSucceeded("remove_ads_rc");
		Run("frames 2");
		Assert.Equal(1, PlayerPrefs.GetInt("ReklWylaczone"));
		GameObject panel = GameObject.Find("PanelZakupow");
		panel.SetActive(false);
		// Clearing the log isolates the repeat: once owned, the tap calls no purchase, and a
		// second success leaves the hidden panel hidden.
		log.GetStringBuilder().Clear();
		Run("tap btnKupRemovAd", "frames 2");
		GoogleIABManager.purchaseSucceeded("remove_ads_rc");
		Run("frames 2");
		Assert.DoesNotContain("purchaseProduct", log.ToString());
		Assert.False(panel.activeSelf);

		// Remove-ads is never consumed: a new install gets it back from the inventory, and no banner.
		EngineLoop.Reset();
		// DeleteAll wipes the saved flags, so the 1 read after relaunch is restored rather than
		// left over.
		PlayerPrefs.DeleteAll();
		Launch(120);
		Assert.Equal(1, PlayerPrefs.GetInt("ReklWylaczone"));
		Assert.DoesNotContain("createBanner", log.ToString());
	}
}
