// The power-ups beside the real Org and You of a run: the bath, the rockets, the magnet, the giant, the shrink, the ice, the
// fat suit, the JetPuck and the UFO; each one's effect and its end after its time.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class PowerUpTests : World
{

	static Org org { get { return Org.instance; } }


	/// <summary>Runs frames until the condition holds and gives the seconds it took.</summary>
	static float Seconds(Func<bool> done, int frames = 1200)
	{
		float start = Time.time;
		Until(done, frames);
		return Time.time - start;
	}

	/// <summary>The house below the first one, placed again with the room the setter chooses (as Org.SpamDomZestaw1 does).</summary>
	static dom Room(Action<dom> choose)
	{
		dom below = Room(1, choose);
		EngineLoop.Tick(2);
		return below;
	}

	/// <summary>Puts the player, standing still, just above a point.</summary>
	static void Drop(You you, Vector3 at)
	{
		you.lewo = you.prawo = false;
		you.transform.position = at + Vector3.up * 0.3f;
	}

	/// <summary>
	/// A copy of what the start's furniture set holds (the elixir in set 1, the shrink pick-up in set 2, the fat-suit walker in
	/// set 6, the shrink laser in set 7), put into the run at a point.
	/// </summary>
	static GameObject Put<T>(int set, Vector3 at) where T : Component
	{
		T held = org.MebleZest1[set].GetComponentsInChildren<T>(true)[0];
		return (GameObject)Object.Instantiate(held.gameObject, at, Quaternion.identity);
	}

	/// <summary>The shrink laser's shot, as the start's laser fires it, at a point.</summary>
	static GameObject Shot(Vector3 at)
	{
		GameObject shot = org.MebleZest1[7].GetComponentsInChildren<LaserZmniejsz>(true)[0].kula;
		return (GameObject)Object.Instantiate(shot, at, Quaternion.identity);
	}

	/// <summary>A wave (boomHalk, boomCold) of the start's, as the broken box or fridge drops it, at a place.</summary>
	static GameObject Wave<T>(Vector3 at) where T : Component
	{
		return (GameObject)Object.Instantiate(Scene.Wave<T>(), at, Quaternion.identity);
	}

	static void Pound(You you)
	{
		float floor = you.transform.position.y;
		Program.Run(new[] { "swipe", "down" });
		Until(() => you.mOnGround && you.transform.position.y < floor - 1);
	}

	static int Broken(dom d)
	{
		return d.GetComponentsInChildren<BoxCollider>(true).Count(c => c.gameObject.layer == Scene.LayerTiles && !c.gameObject.activeSelf);
	}

	[Fact]
	public void ABathInAHouseCarriesThePlayerDownShieldedForTwoSecondsThenBreaks()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 13, 2, 3 });
		You you = StartRun();
		dom below = Room(d => d.Wanna = true);
		wanna tub = Object.FindObjectOfType<wanna>();
		Drop(you, tub.transform.position);
		Until(() => you.dopalacz, 60);
		float y = you.transform.position.y;
		EngineLoop.Tick(30);
		Assert.Same(you.transform, tub.transform.parent);
		Assert.True(Org.Dopalacz && you.bombShild.activeSelf);
		Assert.InRange(you.transform.position.y, y - 3.1f, y - 2.9f);
		Assert.Equal(1, org.Mision13);
		Assert.InRange(Seconds(() => !you.dopalacz), 1.45f, 1.55f);
		EngineLoop.Tick();
		Assert.True(tub == null);
		Assert.False(Org.Dopalacz || you.bombShild.activeSelf || you.GetComponent<Rigidbody>().isKinematic);
		// The room placed again holds a new tub.
		Room(d => d.Wanna = true);
		Assert.NotNull(Object.FindObjectOfType<wanna>());
	}

	[Fact]
	public void ARocketFliesThePlayerUpThenDownThroughTheMoneyHousesAndEndsInAMegaBlastAfterItsTime()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 14, 2, 3 });
		You you = StartRun();
		dom below = Room(d => d.RakietaZ = true);
		Drop(you, below.RakietaZObj.transform.position);
		Until(() => you.WrakiecieJest, 30);
		Assert.False(below.RakietaZObj.activeSelf);
		Assert.True(you.dopalacz && you.RakietaObj.activeSelf && you.GetComponent<Collider>().isTrigger);
		Assert.False(you.rakietaS.Rakieta2);
		Assert.Equal(1, org.Mision14);
		float y = you.transform.position.y, top = y;
		Assert.InRange(Seconds(() => you.RakietaGotowa), 0.95f, 1.05f);
		bool money = false;
		float flight = Seconds(() =>
		{
			top = Math.Max(top, you.transform.position.y);
			money |= Enumerable.Range(8, 7).Any(i => org.DomyZestaw1[i].activeSelf);
			return !you.WrakiecieJest;
		});
		Assert.InRange(flight, 10.9f, 11.1f);
		Assert.True(top > y + 2 && you.transform.position.y < y - 30);
		Assert.True(money);
		Assert.False(you.dopalacz || you.GetComponent<Rigidbody>().isKinematic || you.GetComponent<Collider>().isTrigger || you.RakHolderObj.activeSelf);
		Assert.True(you.KontLudekObg.activeSelf && !you.RakietaObj.activeInHierarchy);
		MegaBlastBreaksTheFloorUnder(you);
	}

	/// <summary>The ride's end: its mega blast (BombaMega) around the player, and the floor under him broken.</summary>
	static void MegaBlastBreaksTheFloorUnder(You you)
	{
		Assert.Equal(you.transform.position, Object.FindObjectOfType<BombaMega>().transform.position);
		float y = you.transform.position.y;
		dom under = org.DomyZestaw1S.Single(d => d.gameObject.activeSelf && d.transform.position.y > y && d.transform.position.y - Scene.HouseLength < y);
		Until(() => Broken(under) > 0, 60);
	}

	[Fact]
	public void BoughtUpgradesPlaceThePurpleRocketAndTheMagnetAtTheirFloorsAndThePurpleOneWidensTheCoinsReach()
	{
		You you = StartRun(21, 23);
		Room(0, d => d.PrzedKasyno = true);
		float n = org.numerPietra;
		org.PietroRakieta = n;
		org.OstMagnezPietro = n + 1;
		while (org.numerPietra < n + 2) Pound(you);
		dom rocket = org.DomyZestaw1S.Single(d => d.IdPietro == n + 1), magnet = org.DomyZestaw1S.Single(d => d.IdPietro == n + 2);
		Until(() => rocket.RakietaFObj.activeSelf && magnet.MagnezObj.activeSelf, 5);
		Assert.False(rocket.RakietaZObj.activeSelf || rocket.MagnezObj.activeSelf || magnet.RakietaFObj.activeSelf);
		Assert.Equal(n + 101, org.PietroRakieta);
		Assert.Equal(n + 46, org.OstMagnezPietro);
		Drop(you, rocket.RakietaFObj.transform.position);
		Until(() => you.WrakiecieJest, 30);
		Assert.True(you.rakietaS.Rakieta2);
		Assert.Equal(1f, Org.MonKolSiz);
		Until(() => !you.WrakiecieJest, 900);
		Assert.Equal(0.3f, Org.MonKolSiz);
	}

	[Fact]
	public void TheBoughtRocketBlastStartsTheRunRidingARocketDownUntilItsTimeEnds()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 6, 2, 3 });
		You you = StartRun(14);
		Until(() => you.WrakiecieJest, 10);
		Assert.True(you.DopalCzop && you.WrakiecieJest && Org.Dopalacz && you.RakCzopObj.activeSelf);
		Assert.False(Load.LoadBoolArray("StorePlayerObj")[14] || org.DopalaczCzop);
		Assert.True(Achiv.instance.MisjeDoOsiag[6]);
		float y = you.transform.position.y;
		Assert.InRange(Seconds(() => !you.WrakiecieJest), 11f, 11.4f);
		Assert.True(you.transform.position.y < y - 30);
		Assert.False(you.dopalacz || Org.Dopalacz || you.RakCzopObj.activeSelf || you.GetComponent<Rigidbody>().isKinematic);
		MegaBlastBreaksTheFloorUnder(you);
	}

	[Fact]
	public void AMagnetInAHouseWidensEveryCoinsReachFor16Seconds()
	{
		You you = StartRun();
		// The helicopter's volleys are drawn at random; standing still for 16 s, the player is kept out of them.
		Org.instance.HelikopSkr.gameObject.SetActive(false);
		dom below = Room(d => d.Magnez = true);
		Drop(you, below.MagnezObj.transform.position);
		Until(() => Org.MamMagnez, 30);
		float start = Time.time;
		EngineLoop.Tick();
		SphereCollider[] coins = org.MonetyLista.Where(c => c != null).ToArray();
		Assert.NotEmpty(coins);
		Assert.All(coins, c => Assert.Equal(1f, c.radius));
		Assert.False(below.MagnezObj.activeSelf);
		Assert.True(you.magnezoSpr.activeSelf);
		Until(() => !Org.MamMagnez, 1200);
		Assert.InRange(Time.time - start, 15.95f, 16.05f);
		EngineLoop.Tick();
		Assert.All(coins, c => Assert.Equal(0.35f, c.radius));
		Assert.False(you.magnezoSpr.activeSelf);
	}

	[Fact]
	public void TheElixirAndTheGiantWaveMakeThePlayerGiantAndFasterFor15SecondsAndTheGoldOneWidensTheCoinsReach()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 25, 2, 3 });
		You you = StartRun(25);
		Put<Halkowanie>(1, you.transform.position);
		Until(() => you.Halk, 10);
		EngineLoop.Tick();
		Assert.True(Org.Halk && you.HalkJa.activeSelf && you.sh2.activeSelf);
		Assert.False(you.duzyJa.activeSelf);
		Assert.Equal(2.7f, you.speed, 3);
		Assert.Equal(1f, Org.MonKolSiz);
		// A giant does not freeze.
		Wave<boomCold>(you.transform.position);
		EngineLoop.Tick(10);
		Assert.False(you.kostekLodu);
		Assert.InRange(Seconds(() => !you.Halk), 14.8f, 15f);
		EngineLoop.Tick();
		Assert.True(you.duzyJa.activeSelf);
		Assert.False(Org.Halk || you.HalkJa.activeSelf);
		Assert.Equal(2f, you.speed, 3);
		Assert.Equal(0.3f, Org.MonKolSiz);
		// The wave grows from the broken box to the player; one nobody touches is gone after half a second.
		Wave<boomHalk>(you.transform.position + Vector3.right * 0.5f);
		Until(() => you.Halk, 30);
		Assert.Equal(2, org.Mision25);
		GameObject missed = Wave<boomHalk>(you.transform.position + Vector3.up * 3);
		EngineLoop.Tick(32);
		Assert.True(missed == null);
	}

	[Fact]
	public void TheBoughtGiantRoomIsPlacedAtItsFloorAndItsBoxBrokenByAPoundDropsTheWaveThatMakesThePlayerGiant()
	{
		You you = StartRun(24);
		Room(0, d => d.PrzedKasyno = true);
		// The run gone down to the giant room's floor, 83: the next house placed holds it.
		org.numerPietra = 83;
		while (org.numerPietra < 84) Pound(you);
		dom giant = org.DomyZestaw1S.Single(d => d.Halk);
		Assert.True(giant.HalkObj.activeSelf && giant.HalkSkr.gameObject.activeSelf);
		Assert.Equal((giant.IdPietro + 1).ToString(), giant.NumrText.text);
		Drop(you, giant.HalkSkr.transform.position + Vector3.right * 0.3f);
		EngineLoop.Tick(20);
		Program.Run(new[] { "swipe", "down" });
		Until(() => you.Halk, 30);
		Assert.False(giant.HalkSkr.gameObject.activeSelf);
	}

	[Fact]
	public void TheShrinkLaserChargesAndFiresARayThatStunsThePlayerAMomentAndShrinksHimFor15Seconds()
	{
		You you = StartRun();
		you.lewo = you.prawo = false;
		org.HelikopSkr.gameObject.SetActive(false); // its missiles would end a run standing this long
		LaserZmniejsz laser = Put<LaserZmniejsz>(7, you.transform.position + Vector3.right * 1.5f).GetComponent<LaserZmniejsz>();
		Assert.InRange(Seconds(() => Object.FindObjectOfType<PomniejszaczS>() != null), 4.7f, 4.9f);
		Assert.True(laser.fire.activeSelf);
		Until(() => you.Pomniejsz, 600);
		EngineLoop.Tick();
		float start = Time.time;
		Assert.True(you.pauza && you.malyJa.activeSelf && Org.Maly);
		Assert.False(you.duzyJa.activeSelf);
		Assert.Equal(new Vector3(0.12f, 0.18f, 0.24f), you.kol.size);
		Assert.Null(Object.FindObjectOfType<PomniejszaczS>());
		Until(() => !you.pauza, 70);
		Assert.False(you.GetComponent<Rigidbody>().isKinematic);
		Until(() => !you.Pomniejsz, 1000);
		Assert.InRange(Time.time - start, 14.9f, 15f);
		EngineLoop.Tick();
		Assert.True(you.duzyJa.activeSelf);
		Assert.False(you.malyJa.activeSelf || Org.Maly);
		Assert.Equal(new Vector3(0.24f, 0.24f, 0.24f), you.kol.size);
		// The shrink pick-up shrinks him as well.
		GameObject pickUp = Put<Pomniejszanie>(2, you.transform.position);
		Until(() => you.Pomniejsz && pickUp == null, 10);
		// The elixir, taken while small, gives him his full size back with the giant's.
		Until(() => !you.pauza, 120);
		Put<Halkowanie>(1, you.transform.position);
		Until(() => you.Halk, 10);
		EngineLoop.Tick();
		Assert.Equal(new Vector3(0.24f, 0.24f, 0.24f), you.kol.size);
	}

	[Fact]
	public void AShrinkRayEndsTheGiantFirstCompletesMission32WhenAlreadySmallAndVanishesAfterThreeSecondsWhenMissed()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 32, 2, 3 });
		You you = StartRun();
		Put<Halkowanie>(1, you.transform.position);
		Until(() => you.Halk, 10);
		Shot(you.transform.position);
		EngineLoop.Tick(2);
		Assert.False(you.Halk || you.Pomniejsz);
		Until(() => you.Pomniejsz, 10);
		Assert.False(Achiv.instance.MisjeDoOsiag[32]);
		Until(() => !you.pauza, 120);
		Shot(you.transform.position);
		EngineLoop.Tick(2);
		Assert.True(Achiv.instance.MisjeDoOsiag[32]);
		GameObject missed = Shot(you.transform.position + Vector3.up * 3);
		EngineLoop.Tick(178);
		Assert.NotNull(missed);
		EngineLoop.Tick(4);
		Assert.True(missed == null);
	}

	[Fact]
	public void AnIceWaveFreezesThePlayerBiggerAndFasterFor10SecondsAndHisPoundDropsTheIceBomb()
	{
		You you = StartRun();
		you.lewo = you.prawo = false;
		Wave<boomCold>(you.transform.position + Vector3.right * 0.5f);
		Until(() => you.kostekLodu, 30);
		float start = Time.time;
		Assert.True(you.kostkaLSpr1.activeSelf && you.ColdParticle.activeSelf);
		Assert.Equal(new Vector3(0.30f, 0.42f, 0.24f), you.kol.size);
		Assert.Equal(2.7f, you.speed, 3);
		Until(() => you.mOnGround, 60);
		// The floor below placed anew as the empty one before a casino: no police there to hit the frozen player.
		Room(1, d => d.PrzedKasyno = true);
		Program.Run(new[] { "swipe", "down" });
		// The frozen pound leaves its own blast (bomba), not the ground blast, and it breaks the floor.
		Until(() => Broken(org.DomyZestaw1S[0]) > 0, 120);
		Assert.NotNull(Object.FindObjectOfType<bomba>());
		Assert.Null(org.BobmATab[0]);
		Until(() => !you.kostekLodu, 1000);
		Assert.InRange(Time.time - start, 9.95f, 10.05f);
		Assert.False(you.kostkaLSpr1.activeSelf || you.ColdParticle.activeSelf);
		Assert.Equal(new Vector3(0.24f, 0.24f, 0.24f), you.kol.size);
		Assert.Equal(2f, you.speed, 3);
	}

	[Fact]
	public void TheFatSuitWalkerDressesThePlayerBiggerAndSlowerAndKeepsHisPoundArmedForTwoMoreBlasts()
	{
		You you = StartRun();
		// The first floor placed anew as the empty one before a casino, without the first room's furniture in the walker's way.
		Room(0, d => d.PrzedKasyno = true);
		GameObject walker = Put<Grubas>(6, you.transform.position + Vector3.left * 1.2f);
		float x = walker.transform.position.x;
		EngineLoop.Tick(10);
		Assert.InRange(x - walker.transform.position.x, 0.45f, 0.55f);
		Until(() => you.grubas, 120);
		Assert.False(walker.activeSelf);
		Assert.True(you.GrubSprite.activeSelf);
		Assert.Equal(new Vector3(0.30f, 0.42f, 0.24f), you.kol.size);
		Assert.Equal(1.3f, you.speed, 3);
		float floor = you.transform.position.y;
		Until(() => you.mOnGround, 60);
		you.lewo = you.prawo = false; // jumping on the spot, he comes down into the hole of his own blasts, not onto the next whole tile
		Program.Run(new[] { "swipe", "down" });
		Assert.Equal(2, you.RozNr);
		Until(() => you.RozNr < 2, 60);
		Assert.True(you.BedzieBoom);
		Until(() => you.RozNr == 0 && you.transform.position.y < floor - 0.3f, 60);
		Assert.True(you.BedzieBoom);
	}

	[Fact]
	public void AFatPoundLandingOnTwoTilesAtOnceTakesOneOfItsBlasts()
	{
		You you = StartRun();
		Room(0, d => d.PrzedKasyno = true);
		Put<Grubas>(6, you.transform.position + Vector3.left * 1.2f);
		Until(() => you.grubas, 120);
		you.lewo = you.prawo = false;
		// x 0 is the seam between two tiles of the first floor.
		you.transform.position = new Vector3(0, you.transform.position.y, 0);
		Until(() => you.mOnGround, 60);
		Program.Run(new[] { "swipe", "down" });
		Until(() => you.RozNr < 2, 60);
		EngineLoop.Tick(2);
		Assert.Equal(1, you.RozNr);
		Assert.True(you.BedzieBoom);
	}

	/// <summary>Holds a finger on the screen after a swipe up, for the given frames.</summary>
	static void Hold(int frames)
	{
		Input.FeedTouch(0, new Vector2(480, 200), TouchPhase.Began);
		EngineLoop.Tick();
		for (int i = 1; i <= frames; i++)
		{
			Input.FeedTouch(0, new Vector2(480, 200 + Math.Min(i, 5) * 30), i <= 5 ? TouchPhase.Moved : TouchPhase.Stationary);
			EngineLoop.Tick();
		}
	}

	[Fact]
	public void TheJetPuckRoomsPickUpTurnsThePlayerIntoAJetpackThatFliesAndShootsOnTouchUntilItsFuelRunsLow()
	{
		You you = StartRun();
		dom below = Room(d => d.JetPuck = true);
		Drop(you, below.JetPRoom.GetComponentInChildren<pickJetPack>().transform.position);
		Until(() => JetPuck.instance != null, 60);
		JetPuck jet = JetPuck.instance;
		EngineLoop.Tick();
		Assert.True(you == null);
		Assert.Same(jet.gameObject, org.JetPuckObj);
		Assert.Same(jet.transform, org.KamSkr.targetTrans);
		Assert.Equal(0.5f, jet.Fuel);
		float floor = org.podlogaY;
		Hold(60);
		Assert.True(jet.dotyk && jet.ogien.activeSelf);
		Assert.InRange(jet.transform.position.y, floor + 1.1f, floor + 1.3f);
		Assert.True(jet.Fuel < 0.5f);
		Assert.Equal(jet.Fuel, jet.PrelPasek.sliderValue);
		Assert.True(Broken(below) > 0);
		Input.FeedTouch(0, new Vector2(480, 350), TouchPhase.Ended);
		EngineLoop.Tick();
		float fuel = jet.Fuel;
		EngineLoop.Tick(30);
		Assert.False(jet.dotyk || jet.ogien.activeSelf);
		Assert.Equal(fuel, jet.Fuel);
		Hold(420);
		Assert.True(jet == null);
		Assert.NotNull(Player);
		Assert.Same(Player.gameObject, org.PlayerWgrze);
		Assert.Same(Player.transform, org.KamSkr.targetTrans);
		Assert.True(Player.frezowanie);
		Assert.True(org.prelJetPuck == null);
	}

	/// <summary>Drops the player by the sensor of a UFO room below; gives the room's bed.</summary>
	static LozkoUfo UfoRoom(You you)
	{
		dom below = Room(d => d.Ufo = true);
		Drop(you, below.UfoObj.GetComponentInChildren<wykryjPlyUfo>().transform.position);
		return below.UfoObj.GetComponentInChildren<LozkoUfo>();
	}

	[Fact]
	public void TheUfoWakesAsThePlayerComesCatchesHimAndFliesDownShootingWhereTouchedUntilItLandsHimAfterFiveSwings()
	{
		You you = StartRun();
		LozkoUfo bed = UfoRoom(you);
		Until(() => bed.wlaczony, 10);
		Assert.Same(bed.ufoKontener, org.UfoKontGame);
		Assert.True(bed.Ufok.activeSelf && bed.ufoKol.activeSelf);
		Until(() => you == null, 200);
		Assert.True(bed.Lapacz.activeSelf);
		ufoMobileKont ufo = bed.UfoMobile.GetComponent<ufoMobileKont>();
		Until(() => ufo.gameObject.activeSelf, 120);
		EngineLoop.Tick();
		Assert.False(bed.gameObject.activeSelf);
		Assert.Same(ufo.transform, org.KamSkr.targetTrans);
		Assert.Equal(5, ufo.dystans);
		EngineLoop.Tick(60);
		Assert.True(org.JestUfo);
		float y = ufo.transform.position.y;
		float floor = org.pietro;
		// A finger dragged down aims the cannon down; it fires every 0.3 s while held.
		Input.FeedTouch(0, new Vector2(480, 320), TouchPhase.Began);
		for (int i = 1; i <= 60; i++) { Input.FeedTouch(0, new Vector2(480, 320 - 40 * Math.Min(i, 5)), TouchPhase.Moved); EngineLoop.Tick(); }
		Assert.Equal(270f, ufo.Skryptt.kat);
		PociskUfo[] shots = Object.FindObjectsOfType<PociskUfo>();
		Assert.NotEmpty(shots);
		Assert.All(shots, s => Assert.True(s.transform.position.y < ufo.transform.position.y - 0.2f));
		Input.FeedTouch(0, new Vector2(480, 120), TouchPhase.Ended);
		Assert.InRange(ufo.Skryptt.Naboje, 196, 197);
		Until(() => Player != null, 1800);
		Assert.Equal(5, ufo.LiczbaPrzesuwan);
		Assert.True(Player.transform.position.y < y - 20);
		// The floors the UFO passed with the player in it were counted.
		Assert.True(org.pietro > floor + 20 / Scene.HouseLength);
		Assert.Same(Player.transform, org.KamSkr.targetTrans);
		EngineLoop.Tick(250);
		Assert.True(ufo == null && org.UfoKontGame == null);
		Assert.False(org.JestUfo);
	}

	[Fact]
	public void ExtraFuelAndExtraAmmoLastLongerAreSpentByTheirRidesAndUsedUpBackInTheMenu()
	{
		You you = StartRun(18, 19);
		Drop(you, Room(d => d.JetPuck = true).JetPRoom.GetComponentInChildren<pickJetPack>().transform.position);
		Until(() => JetPuck.instance != null, 60);
		EngineLoop.Tick();
		Assert.Equal(1f, JetPuck.instance.Fuel);
		Assert.True(org.JetBulUzyty);
		JetPuck.instance.SpamujYou();
		EngineLoop.Tick(60);
		LozkoUfo bed = UfoRoom(Player);
		ufoMobileKont ufo = bed.UfoMobile.GetComponent<ufoMobileKont>();
		Until(() => ufo.gameObject.activeSelf, 400);
		EngineLoop.Tick();
		Assert.Equal(15, ufo.dystans);
		Assert.Equal(600, ufo.Skryptt.Naboje);
		Assert.True(org.UfoByloUzyte);
		// Out of ammo, a shot lands the player at once.
		ufo.Skryptt.Naboje = 0;
		ufo.Skryptt.Obracaj(new Vector2(480, 320), new Vector2(480, 100));
		Until(() => Player != null, 120);
		Assert.Equal(0, ufo.LiczbaPrzesuwan);
		EngineLoop.Tick(60);
		Program.Run(new[] { "tap", "btnPauza" });
		Program.Run(new[] { "tap", "btnKoniecG" });
		EngineLoop.Tick(60);
		Assert.False(org.StorePlayerObj[18] || org.StorePlayerObj[19] || org.ExtraUfo || org.ExtraJetPuck);
		bool[] saved = Load.LoadBoolArray("StorePlayerObj");
		Assert.False(saved[18] || saved[19]);
	}
}
