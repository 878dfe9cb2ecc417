// Jobs 24 and 25: breakable furniture (Cos_new, Cos, KrowkaBanka), its debris and coin bursts, the TV and gas blasts, the metal
// bomb, and the blasts (bomba, bomba3 / koliderBomb3, BombaMega, bombaAtom, bombShild, b, bombPromieniowanie, bombBank), each
// built as its prefab is and put beside the real Org and You of a run.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class FurnitureTests : World
{
	const int LayerFurniture = 19, LayerEnemy = 16;

	/// <summary>A run with the given missions drawn (if any) whose player stands still on the first floor.</summary>
	You StartStill(params int[] missions)
	{
		if (missions.Length > 0) Save.SaveIntArray("WylosowaneMis", missions);
		You you = StartRun();
		you.lewo = you.prawo = false;
		return you;
	}


	/// <summary>Floor tile k of house h (ten tiles 0.38 wide from x -1.71; house h's floor top at -1.2 - 1.6 h).</summary>
	static GameObject Tile(int h, int k) { return Org.instance.DomyZestaw1[h].transform.Find("Kafel" + h + "_" + k).gameObject; }

	static int Broken(int h) { return Enumerable.Range(0, 10).Count(k => !Tile(h, k).activeSelf); }

	static float TileX(int k) { return -1.71f + 0.38f * k; }

	/// <summary>
	/// A piece of furniture as its set prefab holds it: under the set, on a body that stays in the picture's plane, a box, its
	/// sprite and renderer, the crack effect b, on the furniture layer; the setup gives its prefab values. Put at the given place.
	/// </summary>
	static T Piece<T>(string name, Vector3 at, Action<T> setup = null) where T : MonoBehaviour
	{
		GameObject set = EngineLoop.NewPrefab("MebleZestaw");
		GameObject p = EngineLoop.NewPrefab(name);
		p.transform.parent = set.transform;
		p.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		p.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
		p.AddComponent<MeshRenderer>();
		tk2dSprite sprite = p.AddComponent<tk2dSprite>();
		T piece = p.AddComponent<T>();
		GameObject crack = EngineLoop.NewPrefab("b");
		crack.transform.parent = p.transform;
		typeof(T).GetField("b")?.SetValue(piece, crack);
		typeof(T).GetField("tk")?.SetValue(piece, sprite);
		p.layer = LayerFurniture;
		setup?.Invoke(piece);
		Scene.Fill(set);
		return ((GameObject)UnityEngine.Object.Instantiate(set, at, Quaternion.identity)).GetComponentInChildren<T>();
	}

	/// <summary>An old-style piece (Cos) as a house holds it: its coin bursts, debris, hitbox and sound sources are the scene's.</summary>
	static void SceneParts(Cos c)
	{
		c.monKont = Org.instance.MonKont1;
		c.monKont3 = Org.instance.MonKont3;
		c.skr = GameObject.Find("skrCos_Lod");
		c.bombCos = GameObject.Find("BombCos");
		c.ASource1 = GameObject.Find("ASource1");
		c.ASource2 = GameObject.Find("ASource4");
		c.ASource3 = GameObject.Find("ASource5_bonusy");
	}

	static bool Shown(string debris) { return GameObject.Find(debris).transform.Find("kawalek0").gameObject.activeSelf; }

	[Fact]
	public void FurnitureFallingHardBreaksIntoItsDebrisAndACoinForThePlayer()
	{
		StartStill();
		foreach (int k in new[] { 2, 4, 6 }) Tile(0, k).SetActive(false);
		Cos_new stool = Piece<Cos_new>("CC_Stolek", new Vector3(TileX(2), 3.5f, 0), c => c.skrId = 7);
		KrowkaBanka bank = Piece<KrowkaBanka>("KrowkaBanka", new Vector3(TileX(4), 3.5f, 0), c => c.skrId = 5);
		Cos fridge = Piece<Cos>("Lodowka", new Vector3(TileX(6), 3.5f, 0), c => c.ifLodowka = true);
		SceneParts(fridge);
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
		Cos_new sturdy = Piece<Cos_new>("Krzeslo", new Vector3(TileX(2), 3.5f, 0), c => c.SilaWytrzymImpaktu = 2);
		Cos_new worn = Piece<Cos_new>("Krzeslo", new Vector3(TileX(4), 3.5f, 0), c => { c.SilaWytrzymImpaktu = 2; c.liczbaKolWytrzym = 0; });
		Until(() => worn == null && End.CollectedCoins == 1, 240);
		Assert.Equal(-2.8f, sturdy.transform.position.y - 0.15f, 2);
		Assert.Equal(1, sturdy.liczbaKolizji);
		Assert.Equal(0.9f, sturdy.tk.color.r, 3);
	}

	[Fact]
	public void ASafeBurstsIntoSixCoinsAndABigPieceIntoThreeThatFlyToThePlayerAndPay()
	{
		StartStill(11, 2, 3);
		Cos_new safe = Piece<Cos_new>("CC_Sejf", new Vector3(TileX(1), -1.05f, 0), c => { c.iloscMonet = 6; c.skrId = 8; });
		Cos_new big = Piece<Cos_new>("Komoda", new Vector3(TileX(4), -1.05f, 0), c => c.iloscMonet = 3);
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
		Cos_new tv = Piece<Cos_new>("CC_TV1", new Vector3(TileX(2), 3.5f, 0), c => c.ifTv = true);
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
		Cos_new[] all = new[] { 2, 7 }.Select(k => Piece<Cos_new>("CC_gaz", new Vector3(TileX(k), 3.5f, 0), c => c.ifGaz = true))
			.Concat(new[] { 4, 9 }.Select(k => Piece<Cos_new>("CC_TV1", new Vector3(TileX(k), -2.65f, 0), c => c.ifTv = true))).ToArray();
		Until(() => all.All(c => c == null), 180);
		// Slots 1 and 2 went to the gas, 3 and 0 to the TVs; each wave grows to its blast's size and hides with its collider shrunk.
		Assert.Equal(0, Org.IDBoom3);
		Assert.Equal(new[] { 1.5f, 2, 2, 1.5f }, Org.instance.Boom3Skr.Select(w => w.wielkosc));
		Until(() => Org.instance.Boom3Obj.All(w => !w.activeSelf), 60);
		Assert.All(Org.instance.Boom3Skr, w => Assert.Equal(Vector3.zero, w.kolider.localScale));
		Assert.Equal(2, Org.TvKount);
	}

	/// <summary>A metal bomb as its prefab is: a piece of metal furniture with its smoke, and the blast it leaves (bomba).</summary>
	static bombaMetal MetalBomb(int tile)
	{
		return Piece<bombaMetal>("BombaMetal", new Vector3(TileX(tile), -0.8f, 0), m =>
		{
			m.Dym = EngineLoop.NewPrefab("Dym");
			m.Dym.transform.parent = m.transform;
			m.Dym.SetActive(false);
			m.BombaMet = Scene.Blast<bomba>();
		});
	}

	[Fact]
	public void AMetalBombHissesAfterFiveKnocksOrOneShotThenBlowsUpThroughTheHitbox()
	{
		StartStill(17, 2, 3);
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
		var bullet = new GameObject("Pocisk", typeof(SphereCollider)) { layer = 21 };
		bullet.GetComponent<SphereCollider>().isTrigger = true;
		bullet.transform.position = shot.transform.position + Vector3.up * 0.2f;
		EngineLoop.Tick(2);
		Assert.True(shot.Dym.activeSelf);
		Assert.Equal(2, Org.instance.Mision17);
	}

	/// <summary>A policeman standing still on the enemies' layer, his hits shown by the interface's combo popups.</summary>
	static GameObject Police(Vector3 at)
	{
		GameObject p = EngineLoop.NewPrefab("Pol");
		p.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.3f, 0.3f);
		Pol pol = p.AddComponent<Pol>();
		pol.speed = 0;
		pol.HitBonus = Enumerable.Range(0, 3).Select(i => GameObject.Find("UI").transform.Find("HitCombo" + i).gameObject).ToArray();
		p.layer = LayerEnemy;
		return (GameObject)UnityEngine.Object.Instantiate(Scene.Fill(p), at, Quaternion.identity);
	}

	[Fact]
	public void GrowingBlastsBreakTheFloorEnemiesOrFurnitureEachItsOwnAndGo()
	{
		StartStill();
		GameObject[] blasts = { Scene.Blast<bomba>(), Scene.Blast<BombaMega>(), Scene.Blast<bombPromieniowanie>(), Scene.Blast<bombaAtom>() };
		var police = new GameObject[4];
		var pieces = new Cos_new[4];
		for (int h = 0; h < 4; h++)
		{
			float floor = -1.2f - 1.6f * h;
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
	public void TheShieldAndTheUnderSideOfAFallingWeightBreakWhatTheyTouch()
	{
		You you = StartStill();
		GameObject police = Police(you.transform.position + Vector3.left * 0.4f);
		you.SendMessage("TrzepBabci");
		EngineLoop.Tick(2);
		Assert.True(you.bombShild.activeSelf);
		Assert.False(police.activeSelf);
		Assert.InRange(Broken(0), 1, 3);
		Until(() => !you.bombShild.activeSelf, 60);

		// A weight (a safe) whose under side (b) crushes the chair below it and breaks the floor.
		Cos_new chair = Piece<Cos_new>("Krzeslo", new Vector3(TileX(2), -1.05f, 0));
		Cos_new weight = Piece<Cos_new>("CC_Sejf", new Vector3(TileX(2), 0, 0), c =>
		{
			c.GetComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.4f);
			GameObject under = EngineLoop.NewPrefab("b");
			under.transform.parent = c.transform;
			under.AddComponent<BoxCollider>().size = new Vector3(0.4f, 0.6f, 0.4f);
			under.GetComponent<BoxCollider>().isTrigger = true;
			under.AddComponent<b>().matka = c.gameObject;
			under.layer = Scene.LayerNoRays;
		});
		Until(() => chair == null, 60);
		Until(() => weight == null || weight.transform.position.y < -2, 60);
		Assert.False(Tile(0, 2).activeSelf);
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
