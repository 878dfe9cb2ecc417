// Breakable furniture (Cos_new, Cos, KrowkaBanka), its debris and coin bursts, the TV and gas blasts, the metal
// bomb, and the blasts (bomba, bomba3 / koliderBomb3, BombaMega, bombaAtom, bombShild, b, bombPromieniowanie, bombBank), the
// furniture taken from the start's furniture sets and houses and put beside the real Org and You of a run.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class FurnitureTests : World
{
	/// <summary>
	/// A run with the given missions drawn (if any) whose player stands still on the first floor, placed anew as the empty floor
	/// before a casino, without the first room's furniture.
	/// </summary>
	You StartStill(params int[] missions)
	{
		if (missions.Length > 0) Save.SaveIntArray("WylosowaneMis", missions);
		You you = StartRun();
		you.lewo = you.prawo = false;
		Room(0, d => d.PrzedKasyno = true);
		EngineLoop.Tick();
		return you;
	}


	/// <summary>Floor tile k of house h (ten tiles 0.38 wide from x -1.71; house h's floor top at -1.2 - 1.6 h).</summary>
	static GameObject Tile(int h, int k) { return Org.instance.DomyZestaw1[h].transform.Find("Kafel" + h + "_" + k).gameObject; }

	static int Broken(int h) { return Enumerable.Range(0, 10).Count(k => !Tile(h, k).activeSelf); }

	static float TileX(int k) { return -1.71f + 0.38f * k; }

	/// <summary>A copy of the start's furniture sets' piece of that name, put at a place; it keeps its name, as a piece of a set does.</summary>
	static T Piece<T>(string name, Vector3 at) where T : Component
	{
		T piece = Org.instance.MebleZest1.SelectMany(s => s.GetComponentsInChildren<T>(true)).First(p => p.name == name);
		var copy = (GameObject)UnityEngine.Object.Instantiate(piece.gameObject, at, Quaternion.identity);
		copy.name = name;
		return copy.GetComponent<T>();
	}

	static bool Shown(string debris) { return GameObject.Find(debris).transform.Find("kawalek0").gameObject.activeSelf; }

	[Fact]
	public void FurnitureFallingHardBreaksIntoItsDebrisAndACoinForThePlayer()
	{
		StartStill();
		foreach (int k in new[] { 2, 4, 6 }) Tile(0, k).SetActive(false);
		Cos_new stool = Piece<Cos_new>("CC_Stolek", new Vector3(TileX(2), 3.5f, 0));
		KrowkaBanka bank = Piece<KrowkaBanka>("KrowkaBanka", new Vector3(TileX(4), 3.5f, 0));
		// A fridge of the fridge room placed in the house below, lifted high above the first floor.
		Cos fridge = Room(1, d => d.Lodowka = true).ObjCosSLod[1];
		fridge.transform.position = new Vector3(TileX(6), 3.5f, 0);
		Until(() => End.CollectedCoins == 3, 180);
		Assert.True(stool == null && bank == null && !fridge.gameObject.activeSelf);
		Assert.True(Shown("skrCos_Stolek") && Shown("skrCos_mszfka") && Shown("skrCos_Lod"));
		Assert.Equal(TileX(6), GameObject.Find("skrCos_Lod").transform.position.x, 2);
	}

	[Fact]
	public void ALandingWithinTheImpactLimitOnlyCountsAHitUntilTheHitsPassTheirLimit()
	{
		StartStill();
		foreach (int k in new[] { 2, 4 }) Tile(0, k).SetActive(false);
		Cos_new sturdy = Piece<Cos_new>("Fotel", new Vector3(TileX(2), 3.5f, 0));
		// One worn down by earlier knocks.
		Cos_new worn = Piece<Cos_new>("Fotel", new Vector3(TileX(4), 3.5f, 0));
		worn.liczbaKolWytrzym = 0;
		Until(() => worn == null && End.CollectedCoins == 1, 240);
		Assert.Equal(-2.8f, sturdy.transform.position.y - 0.15f, 2);
		Assert.Equal(1, sturdy.liczbaKolizji);
		Assert.Equal(0.9f, sturdy.tk.color.r, 3);
	}

	[Fact]
	public void ASafeBurstsIntoSixCoinsAndABigPieceIntoThreeThatFlyToThePlayerAndPay()
	{
		StartStill(11, 2, 3);
		Cos_new safe = Piece<Cos_new>("CC_Sejf", new Vector3(TileX(1), -1.0f, 0));
		Cos_new big = Piece<Cos_new>("CC_duzaSzafka", new Vector3(TileX(4), -1.05f, 0));
		EngineLoop.Tick(5);
		safe.SendMessage("Dostalem");
		big.SendMessage("Dostalem");
		GameObject[] coins = Org.instance.monKont[0].GetComponent<sejfKont>().monetki
			.Concat(Org.instance.MonKont3[0].GetComponent<MMonKont1>().monetki).ToArray();
		Assert.Equal(9, coins.Count(c => c.activeSelf));
		Assert.Equal(TileX(1), coins[0].transform.position.x, 2);
		Until(() => End.CollectedCoins == 9, 70);
		Assert.DoesNotContain(coins, c => c.activeSelf);
		Assert.Equal(1, Org.instance.Mision11);
	}

	[Fact]
	public void ATvBreakingBlastsTheFurnitureBesideItAwayAndItsShockWaveBreaksItAndTheFloor()
	{
		StartStill(8, 2, 3);
		Tile(0, 2).SetActive(false);
		Cos_new tv = Piece<Cos_new>("CC_TV1", new Vector3(TileX(2), 3.5f, 0));
		Cos_new chair = Piece<Cos_new>("Krzeslo", new Vector3(TileX(3), -2.65f, 0));
		Until(() => tv == null, 180);
		Assert.True(Org.BombCosObj.activeSelf);
		Assert.Equal(TileX(2), Org.BombCosObj.transform.position.x, 2);
		bomba3 wave = Org.instance.Boom3Skr[1];
		Assert.True(wave.gameObject.activeSelf && wave.wielkosc == 1.5f);
		EngineLoop.Tick(2);
		Assert.True(chair.GetComponent<Rigidbody>().velocity.x > 0);
		Until(() => chair == null && End.CollectedCoins == 2, 120);
		Assert.False(Org.BombCosObj.activeSelf);
		Assert.InRange(Broken(1), 3, 5);
		Assert.Equal(1, Org.TvKount);
		Assert.Equal(1, Org.instance.Mision22);
	}

	[Fact]
	public void GasBlastsSetOffTheTvsBesideThemEachThroughTheNextShockWaveOfThePool()
	{
		StartStill();
		foreach (int k in new[] { 2, 7 }) Tile(0, k).SetActive(false);
		Cos_new[] all = new[] { 2, 7 }.Select(k => Piece<Cos_new>("CC_gaz", new Vector3(TileX(k), 3.5f, 0)))
			.Concat(new[] { 4, 9 }.Select(k => Piece<Cos_new>("CC_TV1", new Vector3(TileX(k), -2.65f, 0)))).ToArray();
		Until(() => all.All(c => c == null), 180);
		// Slots 1 and 2 went to the gas, 3 and 0 to the TVs; each wave grows to its blast's size and hides with its collider shrunk.
		Assert.Equal(0, Org.IDBoom3);
		Assert.Equal(new[] { 1.5f, 2, 2, 1.5f }, Org.instance.Boom3Skr.Select(w => w.wielkosc));
		Until(() => Org.instance.Boom3Obj.All(w => !w.activeSelf), 60);
		Assert.All(Org.instance.Boom3Skr, w => Assert.Equal(Vector3.zero, w.kolider.localScale));
		Assert.Equal(2, Org.TvKount);
	}

	/// <summary>A copy of a metal bomb of the start's metal sets, above the given tile of the first floor.</summary>
	static bombaMetal MetalBomb(int tile)
	{
		bombaMetal m = Org.instance.MetaloweZest[0].GetComponentsInChildren<bombaMetal>(true)[0];
		return ((GameObject)UnityEngine.Object.Instantiate(m.gameObject, new Vector3(TileX(tile), -0.8f, 0), Quaternion.identity)).GetComponent<bombaMetal>();
	}

	[Fact]
	public void AMetalBombHissesAfterFiveKnocksOrOneShotThenBlowsUpThroughTheHitbox()
	{
		StartStill(17, 28, 3);
		bombaMetal knocked = MetalBomb(3);
		// Dropped twice across two tiles (a knock from each), then onto one.
		foreach (float x in new[] { 2.5f, 2.5f, 3 })
		{
			Assert.False(knocked.Dym.activeSelf);
			knocked.transform.position = new Vector3(TileX(0) + 0.38f * x, -0.8f, 0);
			EngineLoop.Tick(20);
		}
		Assert.True(knocked.Dym.activeSelf);
		Vector3 at = knocked.transform.position;
		Until(() => knocked == null, 200);
		Assert.True(Org.BombCosObj.activeSelf);
		Assert.Equal(at, Org.BombCosObj.transform.position);
		Assert.Equal(1000, Org.instance.BombCosObjS.moc);
		EngineLoop.Tick(10);
		Assert.InRange(Broken(0), 2, 4);
		Assert.Equal(500, Org.instance.BombCosObjS.moc);

		bombaMetal shot = MetalBomb(6);
		EngineLoop.Tick(20);
		var bullet = new GameObject("Pocisk", typeof(SphereCollider)) { layer = Scene.LayerShots };
		bullet.GetComponent<SphereCollider>().isTrigger = true;
		bullet.transform.position = shot.transform.position + Vector3.up * 0.2f;
		EngineLoop.Tick(2);
		Assert.True(shot.Dym.activeSelf);
		// Each blast counts once for the bomb mission and once, on its own counter, for the metal floor mission.
		Assert.Equal(2, Org.instance.Mision17);
		Assert.Equal(2, Org.instance.Mision28);
		// A second shot into the hissing bomb counts nothing more.
		UnityEngine.Object.Instantiate(bullet, bullet.transform.position, Quaternion.identity);
		EngineLoop.Tick(2);
		Assert.Equal(2, Org.instance.Mision17);
	}

	/// <summary>A copy of a police officer of the start's police rooms, standing still at a place.</summary>
	static GameObject Police(Vector3 at)
	{
		var p = (GameObject)UnityEngine.Object.Instantiate(Org.instance.DomyZestaw1S[0].Polic[0], at, Quaternion.identity);
		p.SetActive(true);
		p.GetComponent<Pol>().speed = 0;
		return p;
	}

	[Fact]
	public void GrowingBlastsBreakTheFloorEnemiesOrFurnitureEachItsOwnAndGo()
	{
		StartStill();
		GameObject[] blasts = { Scene.Blast<bomba>(), Scene.Blast<BombaMega>(), Scene.Blast<bombPromieniowanie>(),
			Scene.Casino().GetComponent<KasynoS>().Atom[0].GetComponent<KulkAtom>().BombAtom };
		var police = new GameObject[4];
		var pieces = new Cos_new[4];
		for (int h = 0; h < 4; h++)
		{
			float floor = -1.2f - Scene.HouseLength * h;
			police[h] = Police(new Vector3(TileX(2) - 0.3f, floor + 0.15f, 0));
			pieces[h] = Piece<Cos_new>("Krzeslo", new Vector3(TileX(2) + 0.3f, floor + 0.15f, 0));
			blasts[h] = (GameObject)UnityEngine.Object.Instantiate(blasts[h], new Vector3(TileX(2), floor, 0), Quaternion.identity);
		}
		Until(() => blasts.All(b => b == null), 300);
		// bomba: floor and enemies; BombaMega: everything; bombPromieniowanie: enemies and furniture; bombaAtom: the floor only.
		Assert.Equal(new[] { true, true, false, true }, Enumerable.Range(0, 4).Select(h => Broken(h) > 0));
		Assert.Equal(new[] { false, false, false, true }, police.Select(p => p.activeSelf));
		Assert.Equal(new[] { false, true, true, false }, pieces.Select(p => p == null));
	}

	[Fact]
	public void TheShieldAndTheUnderSideOfALandingWeightBreakWhatTheyTouch()
	{
		You you = StartStill();
		// A police officer beside the player, facing away, his sensor out of the shield's reach.
		GameObject police = Police(you.transform.position + Vector3.left * 0.45f);
		EngineLoop.Tick();
		you.SendMessage("TrzepBabci");
		EngineLoop.Tick(2);
		Assert.True(you.bombShild.activeSelf);
		Assert.False(police.activeSelf);
		Assert.InRange(Broken(0), 1, 3);
		Until(() => !you.bombShild.activeSelf, 60);

		// A safe past its first second, let down softly onto a chair: its under side (b) shows a moment and crushes the chair.
		Cos_new chair = Piece<Cos_new>("Krzeslo", new Vector3(TileX(2), -1.05f, 0));
		Cos_new weight = Piece<Cos_new>("CC_Sejf", new Vector3(TileX(5), -1, 0));
		EngineLoop.Tick(70);
		weight.transform.position = chair.transform.position + Vector3.up * 0.4f;
		Until(() => weight.b.activeSelf, 10);
		Until(() => chair == null, 10);
		Assert.NotNull(weight);
	}

	[Fact]
	public void TheIntroBlowsTheBankApartAndTheNextRunPutsItBack()
	{
		PlayerPrefs.SetInt("JezykPierwszyR", 1);
		PlayerPrefs.SetInt("tut1Byl", 1);
		Launch();
		bombBank bank = Find<bombBank>("bombBank");
		Vector3[] places = bank.Obj.Select(o => o.transform.position).ToArray();
		Program.Run(new[] { "tap", "btnClickMenu4" });
		Until(() => bank.objPart[1].activeSelf, 300);
		EngineLoop.Tick(10);
		Assert.All(bank.Obj, o => Assert.False(o.GetComponent<Rigidbody>().isKinematic));
		Assert.All(Enumerable.Range(0, 4), i => Assert.True(bank.Obj[i].transform.position.y > places[i].y + 0.3f));
		Assert.True(bank.objPart[0].activeSelf);
		Assert.True(bank.ASurce2.GetComponent<AudioSource>().isPlaying);

		Program.Run(new[] { "tap", "btnPauza" });
		EngineLoop.Tick(10);
		Program.Run(new[] { "tap", "btnKoniecG" });
		Until(() => Org.instance.Podstrona == 5);
		EngineLoop.Tick(120);
		Program.Run(new[] { "tap", "btnClickMenu4" });
		Until(() => bank.Obj.All(o => o.GetComponent<Rigidbody>().isKinematic));
		Assert.Equal(places, bank.Obj.Select(o => o.transform.position));
		Assert.False(bank.objPart[0].activeSelf || bank.objPart[1].activeSelf);
	}
}
