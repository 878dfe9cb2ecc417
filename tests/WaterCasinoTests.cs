// The pool of the casino floors with its fish, the boat, the casino (ball, bulbs, safe, exit), the tutorials and
// slow motion, each beside the real Org and You of a run.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class WaterCasinoTests : World
{
	/// <summary>A run whose player has not seen the given tutorial yet.</summary>
	You StartRun(string unseenTutorial)
	{
		PlayerPrefs.SetInt(unseenTutorial, 0);
		return StartRun();
	}

	static void Do(string command) { Program.Run(command.Split(' ')); }


	/// <summary>
	/// Takes the player down the endless houses, a floor at a time, until the given floor is built; his body is off on the way, so
	/// that the rooms he passes do not touch him.
	/// </summary>
	static void DownTo(You you, int floor)
	{
		Collider body = you.GetComponent<Collider>();
		body.enabled = false;
		while (Org.instance.numerPietra < floor)
		{
			you.transform.position += Vector3.down * Scene.HouseLength;
			EngineLoop.Tick(10);
		}
		body.enabled = true;
	}

	/// <summary>A run taken down to the first casino floor, which holds a pool (house 16), the player standing on the floor over it.</summary>
	You ToThePool()
	{
		// Floor 50 within a minute was earned before: its popup's slow motion is not to fall on the quick way down to the pool.
		PlayerPrefs.SetString("AchivMent", "00000010000000");
		You you = StartRun();
		DownTo(you, 56);
		Until(() => you.mOnGround); // a bath ride on the way may leave him falling; he goes into the pool from a stand
		float top = Org.instance.DomyZestaw1[16].transform.position.y;
		while (you.transform.position.y > top + 1)
		{
			float floor = you.transform.position.y;
			Do("swipe down");
			Until(() => you.mOnGround && you.transform.position.y < floor - 1);
		}
		return you;
	}

	/// <summary>The start's casino with its last bulb moved off the falling ball's way, to the given x, if any.</summary>
	static GameObject Casino(float? asideX)
	{
		GameObject c = Scene.Casino();
		if (asideX == null) return c;
		GameObject bulb = c.GetComponent<KasynoS>().Zarowki[2];
		bulb.transform.localPosition = new Vector3(asideX.Value, -0.45f, 0);
		bulb.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.1f, 0.4f);
		return c;
	}

	/// <summary>
	/// Puts a casino on the top of the given house of the first ones, placed anew as the empty floor before a casino as is the
	/// player's (without the furniture that would take the pound), and pounds the player down into it.
	/// </summary>
	static KasynoS CasinoBelow(You you, int house, float? asideX = null)
	{
		Room(house - 1, d => d.PrzedKasyno = true);
		Room(house, d => d.PrzedKasyno = true);
		float top = Org.instance.DomyZestaw1[house].transform.position.y;
		var casino = (GameObject)Object.Instantiate(Casino(asideX), new Vector3(0, top, 0), Quaternion.identity);
		Do("swipe down");
		return casino.GetComponent<KasynoS>();
	}

	[Fact]
	public void ThePoolOfTheFirstCasinoFloorSplashesFloatsThePlayerAmongFishAndLetsItOutByTheDrain()
	{
		You you = ToThePool();
		Org org = Org.instance;
		Transform house = org.DomyZestaw1[16].transform;
		GameObject pool = house.GetComponent<dom>().KasynoObjX;
		Assert.Equal(20, pool.GetComponent<Basen_obj>().Treser.ilosc);
		float coins = End.CollectedCoins;
		Do("swipe down");
		Until(() => org.Wwodzie && you.JestemWWodzie, 60);
		Assert.NotNull(GameObject.Find("PluskAnim(Clone)"));
		Assert.True(Org.wKasynie && !you.enabled && you.Nurek.activeSelf && !you.KontLudekObg.activeSelf);
		// It floats up to the surface and, swimming up out of the water, falls back in.
		float surface = pool.GetComponentInChildren<BasenWoda>().transform.position.y;
		EngineLoop.Tick(60);
		Until(() => you.transform.position.y > surface - 0.1f, 400);
		Assert.True(you.transform.position.y < surface + 0.05f);
		Do("swipe up");
		Assert.False(you.JestemWWodzie);
		Until(() => you.JestemWWodzie, 60);
		// The fish come after three seconds, swimming about the pool.
		Until(() => pool.GetComponentsInChildren<rybka>().Length >= 15, 600);
		Assert.All(pool.GetComponentsInChildren<rybka>(), f => Assert.InRange(f.transform.position.y, house.position.y - Scene.HouseLength, surface));
		// Debris in the water floats, and gets its weight back over the surface.
		Rigidbody bit = org.skrawki[0].GetComponent<Rigidbody>();
		bit.gameObject.SetActive(true);
		bit.transform.position = new Vector3(1, surface - 0.3f, 0);
		EngineLoop.Tick(2);
		Assert.False(bit.useGravity);
		bit.transform.position = new Vector3(1, surface + 0.05f, 0);
		EngineLoop.Tick(2);
		Assert.True(bit.useGravity);
		// Three dives down reach the drain, which ends the swim on the floor.
		Do("swipe down");
		EngineLoop.Tick(15);
		Do("swipe down");
		EngineLoop.Tick(15);
		Do("swipe down");
		Until(() => you.enabled, 60);
		Assert.False(org.Wwodzie || you.JestemWWodzie || Org.wKasynie || you.Nurek.activeSelf);
		Assert.True(you.KontLudekObg.activeSelf);
		// The fish it swam into on the way paid.
		Assert.True(End.CollectedCoins > coins);
	}

	[Fact]
	public void APlayerUnderAPoolsFloorStaysOutOfItsWater()
	{
		You you = StartRun();
		you.GetComponent<Rigidbody>().isKinematic = true;
		// A pool whose house's floor the player's head touches from below.
		Bounds body = you.GetComponent<Collider>().bounds;
		Object.Instantiate(Org.instance.BasenObj[0], new Vector3(0, body.max.y + Scene.HouseLength, 0), Quaternion.identity);
		EngineLoop.Tick(5);
		Assert.False(you.JestemWWodzie || Org.instance.Wwodzie);
	}

	[Fact]
	public void ABathRideStoppedOverThePoolEndsAfterItsTimeAndThePlayerFallsInAndSwims()
	{
		You you = ToThePool();
		Org org = Org.instance;
		// A tub on the floor just above the pool, and the player dropped into it.
		Vector3 top = org.DomyZestaw1[16].transform.position;
		GameObject tub = org.DomyZestaw1[0].GetComponent<dom>().Obiekt[0].GetComponent<wannaSpawn>().obiektSpam;
		Object.Instantiate(tub, top + Vector3.up * 0.4f, Quaternion.identity);
		Until(() => Object.FindObjectOfType<wanna>().GetComponent<Rigidbody>().velocity.y == 0, 60);
		you.lewo = you.prawo = false;
		you.transform.position = top + Vector3.up * 0.8f;
		Until(() => you.dopalacz, 60);
		// The air over the water switches the player's script off, which stops the ride; the boost still ends on time.
		Until(() => !you.enabled, 60);
		Until(() => !you.dopalacz && !you.GetComponent<Rigidbody>().isKinematic, 150);
		Until(() => you.JestemWWodzie && org.Wwodzie, 60);
	}

	[Fact]
	public void ThePoolsBoatTakesAboardThePlayerPoundingIntoItAndJumpsDownThroughTheFloorsOnASwipeOutlivingItsPool()
	{
		You you = ToThePool();
		Org org = Org.instance;
		GameObject house = org.DomyZestaw1[16];
		statek boat = house.GetComponent<dom>().KasynoObjX.GetComponentsInChildren<statek>(true)[0];
		float y = boat.transform.position.y;
		// The player pounds through the floor over the boat, afloat at the pool's left, and falls into it before the water.
		Until(() => Math.Abs(you.transform.position.x - boat.transform.position.x) < 0.1f, 300);
		Do("swipe down");
		Until(() => boat.Lece, 60);
		Assert.False(you.gameObject.activeSelf || you.JestemWWodzie);
		Assert.Same(boat.transform, org.KamSkr.targetTrans);
		Assert.Equal(7f, org.odlGPow);
		Until(() => !boat.WSkoku, 90);
		Assert.Equal(-1.4f, boat.transform.position.x, 3);
		float floor = org.pietro;
		Do("swipe down");
		Until(() => !boat.WSkoku, 90);
		Assert.Equal(1.2f, boat.transform.position.x, 3);
		Assert.Equal(y - 5, boat.transform.position.y, 3);
		Assert.Equal(boat.transform.position, Org.PozYou);
		Assert.Equal(floor + 3, org.pietro);
		// The pool's house was taken away above it on the way down; the floors below it broke through, leaving their debris about.
		Assert.False(house.activeSelf);
		Assert.Equal(2, org.DomyZestaw1.Count(h => h.transform.position.y < y && h.transform.position.y > y - 5
			&& h.GetComponentsInChildren<BoxCollider>(true).Any(c => c.gameObject.layer == Scene.LayerTiles && !c.gameObject.activeSelf)));
		Assert.Contains(org.skrawki, s => s.activeSelf);
	}

	[Fact]
	public void AFishPaysWhenCaughtWithinReachAndFleesOrSwimsOnFartherOff()
	{
		You you = StartRun();
		you.lewo = you.prawo = false;
		Vector3 at = you.transform.position;
		var pool = new GameObject("Basen");
		pool.SetActive(false);
		TresRybek treser = pool.AddComponent<TresRybek>();
		treser.PozXLewo = at.x - 5; treser.PozXPrawo = at.x + 5; treser.PozYdol = at.y - 5; treser.PozYgora = at.y + 5;
		treser.WybTarget = pool.transform;
		GameObject fish = Scene.Fish(treser);
		rybka near = ((GameObject)Object.Instantiate(fish, at + new Vector3(0.5f, 0, 0), Quaternion.identity)).GetComponent<rybka>();
		rybka shy = ((GameObject)Object.Instantiate(fish, at + new Vector3(-1, 0, 0), Quaternion.identity)).GetComponent<rybka>();
		rybka far = ((GameObject)Object.Instantiate(fish, at + new Vector3(0, 3, 0), Quaternion.identity)).GetComponent<rybka>();
		EngineLoop.Tick(60);
		Assert.True(near == null);
		Assert.Equal(1, End.CollectedCoins);
		Assert.True(Vector3.Distance(shy.transform.position, at) > 1.3f);
		Assert.False(shy.zabita || far.zabita);
	}

	[Fact]
	public void ACasinoFloorMakesABallOfThePlayerThatLightsABumperBreaksTheBulbsForTheSafeAndTheWallItBouncesOn()
	{
		You you = StartRun();
		Org org = Org.instance;
		// The run's second casino floor (the first is a pool) holds a casino.
		dom house = org.DomyZestaw1[16].GetComponent<dom>();
		DownTo(you, 111);
		float coins = End.CollectedCoins;
		KasynoS casino = house.KasynoObjX.GetComponent<KasynoS>();
		you.lewo = false;
		you.prawo = true;
		you.transform.position = house.transform.position + Vector3.down * 0.1f;
		Until(() => Org.wKasynie, 30);
		Assert.True(!you.enabled && you.KulkaObj.activeSelf && you.KulkaSkr.enabled && !you.GetComponent<BoxCollider>().enabled);
		Assert.True(you.GetComponent<Rigidbody>().useGravity);
		// Rolling left, the ball lights the left bumper and breaks the bulbs, which open the safe.
		Until(() => casino.GumaSkr[0].Swiatelko.activeSelf, 30);
		Until(() => casino.rozbitySejf, 60);
		Assert.Equal(3f, casino.ZarRozb);
		Assert.Equal(1, org.ZdobKasyno);
		// It bounces on the left target wall: each hit shows its next look, the third breaks it.
		kulSciana wall = casino.KulZeton[0].GetComponent<kulSciana>();
		Until(() => wall.Rzeton1 == null && wall.Rzeton3.activeSelf, 60);
		Until(() => wall.Rzeton4.activeSelf, 60);
		Until(() => wall == null, 60);
		Assert.Equal(1, casino.IloscDoRozw);
		// With the right wall standing, leaving does not clear the casino.
		Until(() => you.enabled, 60);
		Assert.True(!Org.wKasynie && !you.KulkaObj.activeSelf && you.GetComponent<BoxCollider>().enabled && you.KontLudekObg.activeSelf);
		Assert.False(org.CasClear || org.CasinoFast || org.CasinoLong);
		Until(() => End.CollectedCoins == coins + 3, 300);
		// After the safe opened, the bumpers are put away: their capsules off, their shields shrunk to nothing.
		Until(() => casino.GumaSkr.All(g => !g.MyKol.enabled && g.Tarcza.scale.x == 0), 120);
	}

	[Fact]
	public void AnAtomBallsBlastBreaksTheWallsAndTheExitClearsTheCasinoOnlyWithTheSafeOpenTooSettingTheFlagsOfTheCountedTime()
	{
		// The casino's achievements were earned before: their popups' slow motion is not to fall on the casinos.
		PlayerPrefs.SetString("AchivMent", "00011100000000");
		You you = StartRun();
		Org org = Org.instance;
		you.transform.position = new Vector3(0, you.transform.position.y, 0);
		KasynoS casino = CasinoBelow(you, 1, you.lewo ? -1.7f : 1.7f);
		casino.timeS = 31;
		Until(() => Org.wKasynie, 60);
		// The ball meets the atom ball, whose blast breaks both target walls (and the floor below).
		Until(() => !casino.Atom[0].activeSelf, 60);
		Assert.Equal(Scene.LayerShots, GameObject.Find("bombaAtom(Clone)").layer);
		Until(() => casino.KulZeton.All(w => w == null), 30);
		Assert.Equal(0, casino.IloscDoRozw);
		Until(() => you.enabled && !Org.wKasynie, 120);
		Assert.Equal(2f, casino.ZarRozb);
		Assert.False(casino.rozbitySejf);
		// Left after more than 30 counted seconds, it gives CasinoLong, uncleared as it is.
		Assert.True(org.CasinoLong && !org.CasClear && !org.CasinoFast);
		// Debris flying into the last bulb breaks it too, and the safe opens and pays.
		GameObject bit = org.skrawki[0];
		bit.SetActive(true);
		bit.transform.position = casino.Zarowki[2].transform.position;
		EngineLoop.Tick(90);
		Assert.True(casino.rozbitySejf);
		Assert.Equal(3, End.CollectedCoins);

		// The next casino, cleared within 6 counted seconds, gives CasClear and CasinoFast. The player fell through the first casino's
		// floor: it is a house lower.
		casino = CasinoBelow(you, 3);
		Until(() => Org.wKasynie, 60);
		Until(() => you.enabled && !Org.wKasynie, 120);
		Assert.True(org.CasClear && org.CasinoFast && casino.timeS < 6);
	}

	/// <summary>The tutorial shown has stopped the time and is saved as seen; a tap on it closes it and brings the time back.</summary>
	static void TapAway(GameObject tutorial, string seen)
	{
		EngineLoop.Tick(30);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt(seen));
		Do("tap " + tutorial.name);
		Until(() => Time.timeScale == 1 && !tutorial.activeSelf, 90);
	}

	[Fact]
	public void TheFirstRunShowsTwoTutorialsThatStopTheTimeUntilTapped()
	{
		PlayerPrefs.SetInt("JezykPierwszyR", 1);
		Launch();
		Do("tap btnClickMenu4");
		Org org = Org.instance;
		Until(() => org.tut1.activeSelf, 900);
		TapAway(org.tut1, "tut1Byl");
		Assert.Equal(0.02f, Time.fixedDeltaTime);
		Until(() => org.tut2.activeSelf, 240);
		TapAway(org.tut2, "tut1Byl");
	}

	[Fact]
	public void TheBoughtStartRocketShowsItsTutorialWhichStopsTheTimeUntilTapped()
	{
		PlayerPrefs.SetInt("JezykPierwszyR", 1);
		PlayerPrefs.SetInt("tut1Byl", 1);
		var owned = new bool[45];
		owned[14] = true;
		Save.SaveBoolArray("StorePlayerObj", owned);
		Launch();
		Do("tap btnClickMenu4");
		Org org = Org.instance;
		Until(() => org.tut4.activeSelf, 900);
		TapAway(org.tut4, "tut4Byl");
	}

	[Fact]
	public void TheCasinoTutorialShowsOnlyOnTheFirstCasinoAndIsSaved()
	{
		You you = StartRun("tut3Byl");
		Org org = Org.instance;
		float aside = you.lewo ? -1.7f : 1.7f;
		CasinoBelow(you, 1, aside);
		Until(() => org.tut3.activeSelf, 60);
		TapAway(org.tut3, "tut3Byl");
		Until(() => you.enabled, 300);
		CasinoBelow(you, 2, aside);
		Until(() => Org.wKasynie, 60);
		EngineLoop.Tick(30);
		Assert.False(org.tut3.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void SlowMotionReturnsToNormalTimeWhenLeftEvenBeforeItHasSettled()
	{
		StartRun();
		Org org = Org.instance;
		org.SlowMo = true;
		EngineLoop.Tick(70);
		Assert.True(org.WSlowMo);
		Assert.Equal(0.08f, Time.timeScale, 3);
		Assert.Equal(0.0016f, Time.fixedDeltaTime, 5);
		org.SlowMoOut = true;
		EngineLoop.Tick(70);
		Assert.False(org.WSlowMo);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime, 5);
		// A tutorial tapped away while the time is still stopping: the time comes back all the same.
		org.SendMessage("OdpTut1");
		EngineLoop.Tick(5);
		Assert.InRange(Time.timeScale, 0.1f, 0.9f);
		Do("tap tut1");
		EngineLoop.Tick(90);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime, 5);
	}
}
