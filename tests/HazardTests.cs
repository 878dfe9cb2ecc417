// The hazards and enemies of a run beside the real Org and You, most of them in the rooms of the start's houses as dom.Reset
// shows them; You.Dostalem's shields and the stomp that kills an enemy.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class HazardTests : World
{
	static void Swipe(string direction) { Program.Run(new[] { "swipe", direction }); }

	/// <summary>The player put in the middle of its floor, stopped there unless walking.</summary>
	static You Centred(You you, bool walking = false)
	{
		if (!walking) you.speed = 0;
		you.transform.position = new Vector3(0, you.transform.position.y, 0);
		return you;
	}

	[Fact]
	public void APoliceOfficerPatrolsItsFloorAndItsStrikeKillsThePlayerInItsWay()
	{
		You you = Centred(StartRun());
		Pol pol = Room(0, d => d.Policja = true).PoliSkr[0];
		float farthest = 0;
		Until(() => { farthest = Mathf.Min(farthest, pol.transform.position.x); return pol.zabijam; });
		Assert.True(farthest <= pol.xL);
		Until(() => you == null && Org.Pzabity);
		Assert.True(pol.gameObject.activeSelf);
	}

	/// <summary>Once the enemy placed below has come out, stops it, puts the player right above it and pounds.</summary>
	static void PoundOnto(You you, Component enemy, Action stop)
	{
		EngineLoop.Tick(5);
		stop();
		you.transform.position = new Vector3(enemy.transform.position.x, you.transform.position.y, 0);
		EngineLoop.Tick(5);
		Swipe("down");
	}

	[Fact]
	public void APoundThroughTheFloorKillsThePoliceAndTheGrandmaBelowWhoseHeadSpendsIt()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 3, 2, 5 });
		You you = StartRun();
		you.speed = 0;
		// The police officer below stands still; the player stands above him.
		Pol pol = Room(1, d => d.Policja = true).PoliSkr[0];
		PoundOnto(you, pol, () => pol.speed = 0);
		Until(() => !pol.gameObject.activeSelf);
		Assert.Equal(1, Org.hiyPolic);
		Assert.Equal("1", GameObject.Find("HitCombo1").GetComponent<HitCombo>().numerL.text);
		Assert.Equal(1, Org.instance.Mision3);
		Until(() => you.mOnGround && you.transform.position.y < pol.transform.position.y + 0.5f);
		BabciaN baba = Room(2, d => d.BBabcia = true).BabciaSkr[0];
		PoundOnto(you, baba, () => baba.speed = 0);
		Until(() => baba.zabita);
		Assert.False(baba.glowa.activeSelf);
		Assert.False(you.zgniatacz.activeSelf);
		Assert.False(you.BedzieBoom);
	}

	[Fact]
	public void TheGrandmasStrikeThrowsThePlayerUpShieldedAndDropsItIntoAPound()
	{
		You you = Centred(StartRun());
		Vector3 at = you.transform.position;
		BabciaN baba = Room(0, d => d.BBabcia = true).BabciaSkr[0];
		Until(() => baba.atakuje);
		float x = baba.transform.position.x;
		Until(() => you.babciaHit);
		Assert.Equal(x, baba.transform.position.x);
		Assert.True(you.bombShild.activeSelf);
		EngineLoop.Tick(25);
		Assert.True(you.transform.position.y > at.y + 3);
		Until(() => !you.babciaHit);
		Assert.False(you.bombShild.activeSelf);
		Until(() => you.zgniatacz.activeSelf);
		Assert.False(Org.Pzabity);
	}

	[Fact]
	public void TheOldGrandmaWalksToThePlayerStopsToStrikeThrowsItAndVanishesOnceItIsBelow()
	{
		You you = Centred(StartRun());
		Vector3 at = you.transform.position;
		// The fifth furniture set holds the older grandma.
		Org.instance.MebleZest1Id = 4;
		babcia baba = Room(0, d => d.Meble = true).MebleZst.GetComponentInChildren<babcia>();
		Until(() => baba.udezam);
		float x = baba.transform.position.x;
		Assert.True(x < at.x + 1);
		Until(() => you.babciaHit, 60);
		Assert.Equal(x, baba.transform.position.x, 3);
		// Thrown up, the player drops into a pound through the floor.
		Until(() => baba.uciekl);
		Assert.True(baba.GetComponent<Rigidbody>().isKinematic);
		Until(() => !baba.gameObject.activeSelf, 70);
		Assert.False(Org.soundPlup);
	}

	[Fact]
	public void HomerSeesThePlayerWalksUpGrabsATvAndThrowsItSoThatItBreaksOnThePlayerAndKills()
	{
		You you = StartRun();
		you.speed = 0;
		dom d = Room(0, r => r.HomerBol = true);
		EngineLoop.Tick();
		Homer homer = d.HomerZst.GetComponentInChildren<Homer>();
		// On the side away from the TV he finds none, and stops three seconds after he set off.
		you.transform.position = new Vector3(-1.7f, you.transform.position.y, 0);
		Until(() => homer.ide);
		float start = Time.time;
		Until(() => !homer.ide, 200);
		Assert.InRange(Time.time - start, 2.95f, 3.05f);
		Assert.Equal(0.19f, homer.myKolider.size.y);
		// The player stands on the side of Homer's TV.
		you.transform.position = new Vector3(1.7f, you.transform.position.y, 0);
		GameObject tv = d.HomerZst.GetComponentInChildren<homerSkr>().Tv;
		Until(() => homer.ide);
		Until(() => homer.bedeRzuc);
		// The throw aims at a random height from 0.21 below the player's middle to 0.91 above it: the draws from here make it hit.
		UnityEngine.Random.InitState(3);
		Until(() => tv.GetComponent<wLocieKill>().enabled);
		Until(() => you == null && Org.Pzabity);
		EngineLoop.Tick(2);
		Assert.True(tv == null);
	}

	[Fact]
	public void InALaserRoomTheTurretsAimAtThePlayerAndTheSweepingBeamKillsItAndStops()
	{
		You you = Centred(StartRun());
		dom d = Room(0, r => r.Laser = r.LaserPion = true);
		LaserStr right = d.LaserObj.GetComponentInChildren<LaserStr>();
		LaserStrL left = d.LaserObj.GetComponentInChildren<LaserStrL>();
		ObslLasera o = d.LaserPionObj.GetComponent<ObslLasera>();
		LaserPion beam = d.LaserPionObj.GetComponentInChildren<LaserPion>();
		bool lit = beam.zolty.activeSelf;
		Until(() => beam.zolty.activeSelf != lit, 10);
		Until(() => !o.wPrawo);
		EngineLoop.Tick(50);
		// Seen from the player, the right turret lies at 121 degrees (its range 0-130), the left one at 239 (its range 180-360).
		Assert.InRange(right.LaserTlow.localEulerAngles.z, 70, 121);
		Assert.InRange(left.LaserTlow.localEulerAngles.z, 239, 290);
		Until(() => you == null && Org.Pzabity);
		Assert.True(o.zabity && !beam.gameObject.activeSelf);
		float x = o.robot.position.x;
		EngineLoop.Tick(10);
		Assert.Equal(x, o.robot.position.x);
	}

	/// <summary>Sends a ball into the player; true when the player lives through it. The ball is gone either way.</summary>
	static bool Hit(You you)
	{
		var ball = (GameObject)Object.Instantiate(Scene.KillerBall(), you.transform.position, Quaternion.identity);
		EngineLoop.Tick(2);
		Assert.False(ball.activeSelf);
		return you != null;
	}

	[Fact]
	public void ABallKillsThePlayerAndCountsForItsMissionWhenThePlayerIsSmall()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 33, 2, 5 });
		You you = Centred(StartRun());
		you.Pomniejsz = true;
		// The ball stands in the older police officer's room, behind him.
		GameObject ball = Room(0, d => d.PolSkrz = true).PolStrzObj.GetComponentInChildren<kulkaZabi>().gameObject;
		EngineLoop.Tick();
		you.transform.position = ball.transform.position;
		EngineLoop.Tick(2);
		Assert.True(you == null && Org.Pzabity && !ball.activeSelf);
		Assert.True(Achiv.instance.MisjeDoOsiag[33]);
		Assert.True(Load.LoadBoolArray("MisjeDoOsiag")[33]);
	}

	[Fact]
	public void HitsAreTakenByTheFatSuitThenTwiceByTheIceThenByTheGiantAndTheBoostBeforeTheyKill()
	{
		You you = StartRun();
		you.lewo = you.prawo = false;
		you.Grubas();
		you.StajeSieLodem();
		Assert.True(Hit(you));
		Assert.True(!you.grubas && you.kostekLodu && !you.kostekLodu2);
		Assert.True(Hit(you));
		Assert.True(you.kostkaLSpr2.activeSelf);
		Assert.True(Hit(you));
		Assert.False(you.kostekLodu);
		you.HalkIn();
		you.dopalacz = true;
		Assert.True(Hit(you) && Hit(you));
		Assert.True(you.Halk && Org.instance.HalkSzal);
		you.HalkOut();
		Assert.True(Hit(you));
		you.DopOff();
		Assert.False(Hit(you));
		Assert.True(Org.Pzabity);
	}

	[Fact]
	public void ASpinningSawKillsThePlayerThatRunsIntoItDespiteTheFatSuitAndStops()
	{
		You you = Centred(StartRun(), true);
		// The first floor placed anew as the empty one before a casino, without the first room's furniture in the way.
		Room(0, d => d.PrzedKasyno = true);
		you.lewo = true; you.prawo = false;
		you.Grubas();
		// The saw of the start's furniture set 11.
		Przecinak saw = Object.Instantiate(Org.instance.MebleZest1[11].GetComponentsInChildren<Przecinak>(true)[0],
			you.transform.position + Vector3.right * 0.8f, Quaternion.identity);
		EngineLoop.Tick(10);
		Assert.True(saw.transform.eulerAngles.z > 10);
		Until(() => you == null && Org.Pzabity);
		Assert.True(saw.nieAktywny);
		float z = saw.transform.eulerAngles.z;
		EngineLoop.Tick(10);
		Assert.Equal(z, saw.transform.eulerAngles.z);
	}

	[Fact]
	public void TheRemotesClipSwitchesOnItsBeamToItsTvWhichShocksThePlayerWalkingIntoItToDeathAndTheRevivesBlastDisarmsIt()
	{
		You you = StartRun(11);
		homerSkr remote = Room(1, r => r.HomerBol = true).HomerZst.GetComponentInChildren<homerSkr>();
		Until(() => remote.Promien.activeSelf, 70);
		Assert.Equal(2 * Vector3.Distance(remote.Tv.transform.position, remote.transform.position), remote.PromTramns.localScale.y, 3);
		// The player put down on the left of the remote walks under it into the beam.
		you.transform.position = remote.transform.position + new Vector3(-0.4f, -0.3f, 0);
		you.lewo = true; you.prawo = false;
		Until(() => you.pauza, 30);
		Assert.True(you.por2.activeSelf);
		float x = you.transform.position.x;
		EngineLoop.Tick(30);
		Assert.Equal(x, you.transform.position.x, 2);
		Until(() => you == null, 40);
		// Revived where he died, with his one life, the player's blast disarms the beam.
		Until(() => remote.Promien.GetComponent<promPilot>().zabij, 300);
		Assert.Equal(0, Org.instance.Life);
	}

	[Fact]
	public void SeaweedHoldsThePlayerWhereItCaughtItShocksItToDeathAndThenCentresTheGhost()
	{
		You you = Centred(StartRun(), true);
		// The seaweed of the start's pools.
		wodorost weed = Object.Instantiate(Org.instance.BasenObj[0].GetComponentsInChildren<wodorost>(true)[0],
			you.transform.position + (you.lewo ? 0.5f : -0.5f) * Vector3.right, Quaternion.identity);
		Until(() => weed.zlapany);
		Vector3 held = you.transform.position;
		EngineLoop.Tick(30);
		Assert.Equal(held, you.transform.position);
		Assert.True(you.por2.activeSelf && !you.Nurek.activeSelf);
		Until(() => you == null && Org.Pzabity, 40);
		Assert.NotEqual(0, Org.instance.Duszek.transform.position.x);
		Until(() => Org.instance.Duszek.transform.position.x == 0, 40);
	}

	[Fact]
	public void TheHelicopterComesDownToThePlayerWarnsAndFiresAMissileAcrossTheFloor()
	{
		You you = StartRun();
		you.lewo = you.prawo = false;
		helikopter heli = Org.instance.HelikopSkr;
		Until(() => heli.transform.position.y < you.transform.position.y);
		float y = heli.transform.position.y;
		Assert.True(y > you.transform.position.y - 0.1f);
		Until(() => heli.pocisk != null && heli.pocisk.GetComponent<rakieta>() != null, 900);
		Assert.Equal(y, heli.transform.position.y);
		rakieta missile = heli.pocisk.GetComponent<rakieta>();
		Assert.Equal((missile.ifL ? heli.LufaL : heli.LufaR).position, missile.transform.position);
		Assert.True((missile.ifL ? heli.ostrzegL : heli.ostrzegR).activeSelf);
		float x = missile.transform.position.x;
		EngineLoop.Tick(10);
		Assert.True(missile.ifL ? missile.transform.position.x < x - 0.3f : missile.transform.position.x > x + 0.3f);
	}

	[Fact]
	public void AMissileBreaksTheTilesOnItsWayBlowsUpOnAShieldedPlayerAndKillsAnUnshieldedOne()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 10, 2, 5 });
		You you = Centred(StartRun());
		// The first floor placed anew as the empty one before a casino, without the first room's furniture in the missiles' way.
		Room(0, d => d.PrzedKasyno = true);
		GameObject below = Org.instance.DomyZestaw1[1], right = Org.instance.HelikopSkr.rakietaR;
		Object.Instantiate(right, new Vector3(-1.9f, below.transform.position.y - 1.5f, 0), Quaternion.identity);
		EngineLoop.Tick(90);
		Assert.DoesNotContain(below.GetComponentsInChildren<BoxCollider>(true), c => c.gameObject.layer == Scene.LayerTiles && c.gameObject.activeSelf);
		you.HalkIn();
		Vector3 at = you.transform.position;
		var first = (GameObject)Object.Instantiate(right, at + Vector3.left * 0.3f, Quaternion.identity);
		EngineLoop.Tick(10);
		Assert.True(you != null && first.GetComponent<rakieta>().zabity);
		Assert.Contains(Org.instance.Boom3Obj, b => b.activeSelf);
		Until(() => first == null, 320);
		you.HalkOut();
		Object.Instantiate(Org.instance.HelikopSkr.raketaL, at + Vector3.right * 0.3f, Quaternion.identity);
		Until(() => you == null && Org.Pzabity, 10);
		Assert.Equal(2, Org.instance.Mision10);
	}

	[Fact]
	public void TheOldPoliceFigureFacesItsWayWalksAndItsBatonStrikesThePlayerItSees()
	{
		You you = Centred(StartRun());
		// dom.Reset draws the room's place: from this seed at x -0.4, not turned, so the officer walks left, to the player.
		UnityEngine.Random.InitState(7);
		EnemyNew e = Room(0, d => d.PolSkrz = true).PolStrzObj.GetComponentInChildren<EnemyNew>();
		KontPol k = e.kontAnim.GetComponent<KontPol>();
		you.transform.position = new Vector3(e.transform.position.x - 1.2f, you.transform.position.y, 0);
		float x = e.transform.position.x;
		EngineLoop.Tick(10);
		Assert.True(k.Anim.IsPlaying("PolIde1") && !e.mRight);
		Assert.Equal(0, k.trans.localEulerAngles.y, 1);
		Assert.True(e.transform.position.x < x - 0.2f);
		Until(() => e.bije);
		EngineLoop.Tick();
		Assert.True(k.Anim.IsPlaying("PolHit"));
		Until(() => you == null && Org.Pzabity, 40);
	}
}
