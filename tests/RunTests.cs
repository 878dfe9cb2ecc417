// A run started from the menu, the player, breaking floors, the endless houses, coins, bonuses, death and revive.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class RunTests : World
{


	/// <summary>
	/// This calls Program.Run directly rather than through a checking wrapper, so an error logged
	/// during the swipe does not fail the test.
	/// </summary>
	static void Swipe(string direction) { Program.Run(new[] { "swipe", direction }); }

	/// <summary>An object of the interface, shown or hidden.</summary>
	static GameObject Ui(string name) { return GameObject.Find("UI").transform.Find(name).gameObject; }

	[Fact]
	public void StartingARunSpawnsThePlayerOnTheHousesAndUsesUpBoughtItems()
	{
		You you = StartRun(11);
		Org org = Org.instance;
		Assert.Equal(4, org.Podstrona);
		Assert.Same(org.PlayerWgrze, you.gameObject);
		Assert.Same(you.transform, org.KamSkr.targetTrans);
		Assert.Equal(5, org.numerPietra);
		// Worked: house i must sit at 0.2 minus i house lengths, so house 0 sits at 0.2 and house
		// 5 at 0.2 - 5 × Scene.HouseLength, to three decimals.
		Assert.All(Enumerable.Range(0, 6), i => Assert.Equal(0.2f - Scene.HouseLength * i, org.DomyZestaw1[i].transform.position.y, 3));
		Assert.Equal(1, org.Life);
		// Slot 11 of the saved purchases is cleared once the run has started.
		Assert.False(Load.LoadBoolArray("StorePlayerObj")[11]);
	}

	[Fact]
	public void ThePlayerWalksTurnsFallsAndJumpsOnEverySideSwipeButPoundsOnlyFromTheGround()
	{
		You you = StartRun();
		float x = you.transform.position.x, ground = you.transform.position.y;
		bool right = you.lewo;
		EngineLoop.Tick(10);
		// The flag lewo, read before the ten frames, tells the direction: x grows exactly when it
		// was set.
		Assert.Equal(right, you.transform.position.x > x);
		Until(() => you.lewo != right);
		// The first floor placed anew as the empty one before a casino: the player lands back on the floor, not on furniture.
		Room(0, d => d.PrzedKasyno = true);
		// Each side swipe must lift the player more than 0.1 above the start floor. The down swipe
		// made in the air must leave JumpWlocie off.
		foreach (string side in new[] { "left", "up", "right" })
		{
			Swipe(side);
			Assert.True(you.transform.position.y > ground + 0.1f, side);
			Swipe("down");
			Assert.False(you.JumpWlocie, side);
			Until(() => you.mOnGround);
		}
		// From the ground, a down swipe sets JumpWlocie, and the landing must come more than 1
		// below the start floor.
		Swipe("down");
		Assert.True(you.JumpWlocie);
		Until(() => you.mOnGround && you.transform.position.y < ground - 1);
	}

	[Fact]
	public void ThePlayerTurnsAtAWallAndAtTheHousesEdgeButDiesPastIt()
	{
		You you = StartRun();
		you.transform.position = new Vector3(0, you.transform.position.y, 0);
		bool right = you.lewo;
		var wall = new GameObject("wall", typeof(BoxCollider)) { layer = Scene.LayerWalls };
		// The wall stands 0.8 ahead on the side the player walks toward. Within 30 frames the
		// player must turn while still within 0.3 of x 0.
		wall.transform.position = new Vector3(right ? 0.8f : -0.8f, you.transform.position.y, 0);
		Until(() => you.lewo != right, 30);
		Assert.InRange(you.transform.position.x, -0.3f, 0.3f);
		// Worked: at x 1.8 the player turns with Org.Pzabity still false, while at x 2.1 it is
		// destroyed and Pzabity is set, so the edge lies between the two.
		you.transform.position = new Vector3(1.8f, you.transform.position.y, 0);
		you.lewo = true; you.prawo = false;
		EngineLoop.Tick(2);
		Assert.True(you.prawo && !Org.Pzabity);
		you.transform.position = new Vector3(2.1f, you.transform.position.y, 0);
		EngineLoop.Tick(2);
		Assert.True(you == null && Org.Pzabity);
	}

	[Fact]
	public void APoundBlastsTheTilesUnderThePlayerForScoreAndDebris()
	{
		You you = StartRun();
		float floor = you.transform.position.y;
		Swipe("down");
		Until(() => Org.instance.BobmATab[0] != null);
		Until(() => you.mOnGround && you.transform.position.y < floor - 1);
		// The true argument makes GetComponentsInChildren include inactive objects. This is needed
		// because the broken tiles are the inactive ones on Scene.LayerTiles.
		int broken = Org.instance.DomyZestaw1[0].GetComponentsInChildren<BoxCollider>(true)
			.Count(c => c.gameObject.layer == Scene.LayerTiles && !c.gameObject.activeSelf);
		Assert.InRange(broken, 2, 4);
		Assert.Equal(broken, End.DestructScore);
		// Worked: each broken tile adds 0.25, so three tiles give End.DestructScore 3 and
		// Org.destrScore 0.75.
		Assert.Equal(broken * 0.25f, Org.destrScore);
		Assert.Contains(Org.instance.skrawki, s => s.activeSelf);
	}

	[Fact]
	public void PoundingDownPlacesNewHousesBelowCountsTheFloorsForMissionsAndTheNextRunStartsOnTop()
	{
		// The missions are saved before the run so that mission 5 is among them; the check on
		// Mision5 below reads it.
		Save.SaveIntArray("WylosowaneMis", new[] { 5, 2, 3 });
		You you = StartRun();
		Org org = Org.instance;
		// Pounds until ten floors are passed: a pound landing on furniture is taken by it, and a later one breaks the floor.
		for (int i = 0; org.pietro < 11; i++)
		{
			// This bounds the loop at twenty pounds instead of letting it run forever.
			Assert.True(i < 20);
			Swipe("down");
			EngineLoop.Tick(20);
			Until(() => you.mOnGround);
		}
		Assert.True(org.pietro >= 11);
		Assert.Equal(org.pietro, org.Mision5);
		Assert.True(org.numerPietra > 5);
		Assert.False(org.DomyZestaw1[0].activeSelf);
		// The house named by Dom_Old6[1] must already lie more than 3 below the player.
		Assert.True(org.DomyZestaw1[org.Dom_Old6[1]].transform.position.y < you.transform.position.y - 3);
		// A second run from the menu begins as the first did: house 0 on top, numbered from floor 0.
		Program.Run(new[] { "tap", "btnPauza" });
		Program.Run(new[] { "tap", "btnKoniecG" });
		Until(() => GameObject.Find("btnClickMenu4") != null);
		Program.Run(new[] { "tap", "btnClickMenu4" });
		// Player is read afresh on each poll until the new run's player lands.
		Until(() => Player != null && Player.mOnGround);
		Assert.Equal(5, org.numerPietra);
		Assert.True(org.DomyZestaw1[0].activeSelf);
		Assert.Equal(0.2f, org.DomyZestaw1[0].transform.position.y, 3);
		Assert.Equal(0, org.DomyZestaw1[0].GetComponent<dom>().IdPietro);
	}

	[Fact]
	public void AFloorIsCountedOnceWhenThePlayerPassesItAgain()
	{
		You you = StartRun();
		Assert.Equal(1, Org.instance.pietro);
		you.transform.position += Vector3.up * 1.5f;
		// Lifting the player 1.5 and letting it land on the same floor leaves the count at 1.
		EngineLoop.Tick(60);
		Assert.True(you.mOnGround);
		Assert.Equal(1, Org.instance.pietro);
	}

	[Fact]
	public void EveryKindOfCoinFliesToThePlayerAndPays()
	{
		You you = StartRun();
		Vector3 at = you.transform.position;
		foreach (GameObject coin in new[] { Scene.Coin<moneta>("moneta"), Scene.Coin<MonetaR>("MonetaR"), Scene.Coin<moneta2>("moneta2"),
			Scene.Coin<moneta3>("moneta3"), Scene.Coin<moneta4>("moneta4") })
		{
			var copy = (GameObject)UnityEngine.Object.Instantiate(coin, at, Quaternion.identity);
			// moneta2 moves only once its Move coroutine is started, and moneta4 needs dawaj set,
			// so both are switched on by hand.
			if (copy.GetComponent<moneta2>()) copy.GetComponent<moneta2>().StartCoroutine(copy.GetComponent<moneta2>().Move());
			if (copy.GetComponent<moneta4>()) copy.GetComponent<moneta4>().dawaj = true;
		}
		var pool = new GameObject("Basen");
		// The holder is deactivated before the component is added, so Unity holds back TresRybek's
		// Awake. This lets its bounds be set first: x from -2 to 2 and y within 1 of the player.
		pool.SetActive(false);
		TresRybek treser = pool.AddComponent<TresRybek>();
		treser.PozXLewo = -2; treser.PozXPrawo = 2; treser.PozYdol = at.y - 1; treser.PozYgora = at.y + 1;
		UnityEngine.Object.Instantiate(Scene.Fish(treser), at + Vector3.right * 0.3f, Quaternion.identity);
		EngineLoop.Tick(90);
		// Five coins and the fish make 6, one for each.
		Assert.Equal(6, End.CollectedCoins);
	}

	[Fact]
	public void TheBoughtDoublerPaysTwiceForACoin()
	{
		You you = StartRun(15);
		UnityEngine.Object.Instantiate(Scene.Coin<moneta>("moneta"), you.transform.position, Quaternion.identity);
		EngineLoop.Tick(90);
		// With item 15 bought, one coin counts 2.
		Assert.Equal(2, End.CollectedCoins);
	}

	/// <summary>Fills the money interior of the house below the first one and drops the player through its coins or beside them.</summary>
	static dom DropOnCoinsBelow(You you, bool beside)
	{
		dom below = Org.instance.DomyZestaw1S[1];
		// Setting both flags before starting Reset refills the house's money interior, and five
		// frames let the coroutine run.
		below.Kasa = below.resetGlob = true;
		below.StartCoroutine(below.Reset());
		EngineLoop.Tick(5);
		// Clearing both direction flags stops the walk, so the player drops straight down.
		you.lewo = you.prawo = false;
		// With beside set, the offset is 0.9 toward x 0: with MonKont at x 1.2 the offset is -0.9,
		// giving x 0.3. Either way the player starts 0.2 below MonKont.
		float off = !beside ? 0 : below.MonKont.position.x > 0 ? -0.9f : 0.9f;
		you.transform.position = below.MonKont.position + new Vector3(off, -0.2f, 0);
		return below;
	}

	[Fact]
	public void BonusesPopUpForAFloorClearedOfCoinsAndForDestruction()
	{
		You you = StartRun();
		dom below = DropOnCoinsBelow(you, false);
		// Taking every coin before touching the floor raises Org.EcxNal to 1 and shows 1 on
		// bonusP1. Adding 35 to destrScore then brings up MegaBouns.
		Until(() => Org.EcxNal == 1);
		Assert.False(below.podlogaDotknieta);
		Assert.Equal("1", Ui("bonusP1").GetComponent<bonusP>().numerL.text);
		Org.destrScore += 35;
		Until(() => Org.instance.MegaBouns.activeSelf);
	}

	[Fact]
	public void AFloorTouchedBeforeItsCoinsAreAllTakenGivesNoBonusAndEndsTheStreak()
	{
		You you = StartRun();
		// The streak is preset to 3 so that the reset to 0 is visible.
		Org.EcxNal = 3;
		dom below = DropOnCoinsBelow(you, true);
		Until(() => below.podlogaDotknieta);
		Assert.Equal(0, Org.EcxNal);
		you.transform.position = below.MonKont.position + new Vector3(0, -0.2f, 0);
		EngineLoop.Tick(90);
		// Worked: the three coins still pay, but the streak stays at 0 and bonusP1 stays hidden.
		Assert.Equal(3, End.CollectedCoins);
		Assert.Equal(0, Org.EcxNal);
		Assert.False(Ui("bonusP1").activeSelf);
	}

	[Fact]
	public void ADeathUsesALifeAndWithoutOneEndsTheRunOnTheEndScreenWithTheFloorReached()
	{
		You you = StartRun(11);
		Org org = Org.instance;
		you.ZabijMniee();
		// A new player object shows that the life was spent on a revive.
		Until(() => org.touch.Player != you);
		// The revived player's look plays its revive clip.
		Assert.True(org.touch.Player.KontLudekObg.GetComponent<AnimSkrypt>().Anim.IsPlaying("Odradzanie"));
		EngineLoop.Tick(30);
		Assert.Equal(0, org.Life);
		// The first game is odd: even with an ad ready no revival is offered.
		Advertisement.readyForTest = true;
		org.touch.Player.ZabijMniee();
		bool offered = false;
		// The |= keeps offered true once the button has shown on any poll. The wait ends then, or
		// when ObslMenu reaches page 5.
		Until(() => (offered |= org.BtnReviev.activeSelf) || Find<ObslMenu>("ObslMenu").WybrStr == 5);
		Assert.False(offered);
		Assert.Equal(1, org.FloorAchivd);
		// The best floor reached is saved to HigfFlrAch as 1.
		Until(() => PlayerPrefs.GetFloat("HigfFlrAch") == 1);
	}

	[Fact]
	public void OnAnEvenGameAReadyAdIsOfferedAtDeathAndWatchingItRevivesOnce()
	{
		// With NaliczajGry at 1 the coming game is an even one, so a ready ad is offered.
		PlayerPrefs.SetInt("NaliczajGry", 1);
		You you = StartRun();
		Org org = Org.instance;
		Advertisement.readyForTest = true;
		you.ZabijMniee();
		Until(() => org.BtnReviev.activeSelf);
		Program.Run(new[] { "tap", "btnReviewUnityAds" });
		Until(() => org.touch.Player != you);
		EngineLoop.Tick(30);
		// The ad was used: the next death ends the run.
		org.touch.Player.ZabijMniee();
		bool offered = false;
		// The flag is sticky again, and this time the wait ends at Podstrona 5.
		Until(() => (offered |= org.BtnReviev.activeSelf) || org.Podstrona == 5);
		Assert.False(offered);
	}
}
