// Job 27: the hazards and enemies of a run, built as their prefabs are and put beside the real Org and You (most of them in the
// interiors of the houses, as dom.Reset shows them); You.Dostalem's shields and the stomp that kills an enemy.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class HazardTests : World
{
	/// <summary>The layers of the enemies' bodies (which the player's side rays pass) and of the police's sensor.</summary>
	const int LayerEnemy = 16, LayerSensor = 30;



	static void Swipe(string direction) { Program.Run(new[] { "swipe", direction }); }

	/// <summary>The player put in the middle of its floor, stopped there unless walking.</summary>
	static You Centred(You you, bool walking = false)
	{
		if (!walking) you.speed = 0;
		you.transform.position = new Vector3(0, you.transform.position.y, 0);
		return you;
	}

	static GameObject Ui(string name) { return GameObject.Find("UI").transform.Find(name).gameObject; }

	/// <summary>A part of a prefab: a trigger box at a local position on a layer, shown or hidden.</summary>
	static GameObject Trigger(GameObject parent, string name, Vector3 at, Vector3 size, int layer, bool active = true)
	{
		GameObject go = EngineLoop.NewPrefab(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = at;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = true;
		go.layer = layer;
		go.SetActive(active);
		return go;
	}

	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = EngineLoop.NewPrefab(name);
		foreach (Type t in components) go.AddComponent(t);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// A copy of the built prefab in an interior container of a house at a world point: it wakes when dom.Reset shows the container,
	/// or, hidden, when dom.Reset shows it.
	/// </summary>
	static GameObject Inside(GameObject prefab, GameObject container, Vector3 at, bool hidden = true)
	{
		prefab.SetActive(false);
		var copy = (GameObject)Object.Instantiate(Scene.Fill(prefab));
		copy.transform.parent = container.transform;
		copy.transform.position = at;
		copy.SetActive(!hidden);
		return copy;
	}

	/// <summary>An animation clip of a second with its events (name, time, name, time...).</summary>
	/// <summary>Shows a house's interiors as the endless stack does when it places the house.</summary>
	static void ResetHouse(dom d)
	{
		d.resetGlob = true;
		d.StartCoroutine(d.Reset());
	}

	/// <summary>The police prefab: it walks between its bounds; its head dies to a pound, its sensor starts its strike (zabijak).</summary>
	static GameObject Police(float xL, float xR, bool right)
	{
		GameObject p = EngineLoop.NewPrefab("Pol");
		Pol pol = p.AddComponent<Pol>();
		pol.xL = xL; pol.xR = xR; pol.ideWprawo = right;
		pol.HitBonus = Enumerable.Range(0, 3).Select(i => Ui("HitCombo" + i)).ToArray();
		pol.AudioS = Child(p, "AudioS", typeof(AudioSource));
		pol.Anim = Child(p, "animKont", typeof(Animation)).GetComponent<Animation>();
		pol.animKont = pol.Anim.transform;
		pol.glowa = Trigger(p, "glowa", new Vector3(0, 0.2f, 0), new Vector3(0.2f, 0.1f, 0.3f), LayerEnemy);
		pol.glowa.AddComponent<glowPoli>().matka = pol;
		pol.zabijak = Trigger(p, "zabijak", Vector3.zero, new Vector3(0.6f, 0.3f, 0.3f), LayerEnemy, false);
		pol.zabijak.AddComponent<zabijak>().matka = p;
		GameObject eyes = Trigger(p, "czujnik", Vector3.zero, new Vector3(0.2f, 0.3f, 0.3f), LayerSensor);
		eyes.AddComponent<czujPolic>().matka = p;
		pol.czujnik = eyes.transform;
		return p;
	}

	/// <summary>Puts a police officer in the house's police interior at a world point and shows the interior.</summary>
	static Pol PoliceIn(dom d, Vector3 at, float xL, float xR, bool right)
	{
		GameObject p = Inside(Police(xL, xR, right), d.PolicjaObj, at);
		d.Polic = new[] { p };
		d.PoliSkr = new[] { p.GetComponent<Pol>() };
		d.Policja = true;
		ResetHouse(d);
		return d.PoliSkr[0];
	}

	[Fact]
	public void APoliceOfficerPatrolsItsFloorAndItsStrikeKillsThePlayerInItsWay()
	{
		You you = StartRun();
		you.lewo = you.prawo = false;
		Vector3 at = you.transform.position;
		Pol pol = PoliceIn(Org.instance.DomyZestaw1S[0], at + Vector3.right * 0.8f, at.x - 1.5f, at.x + 1.2f, true);
		float farthest = 0;
		Until(() => { farthest = Mathf.Max(farthest, pol.transform.position.x); return pol.zabijam; });
		Assert.True(farthest >= at.x + 1.2f);
		Until(() => you == null && Org.Pzabity);
		Assert.True(pol.gameObject.activeSelf);
	}

	/// <summary>The newer grandma's prefab: she walks between her bounds; her eyes start her strike (zabijakBaba), her head dies to a pound.</summary>
	static GameObject Grandma(float xL, float xR, bool right)
	{
		GameObject g = EngineLoop.NewPrefab("BabciaN");
		BabciaN b = g.AddComponent<BabciaN>();
		b.xL = xL; b.xR = xR; b.ideWprawo = right;
		b.SourceA = Child(g, "SourceA", typeof(AudioSource));
		b.Anim = Child(g, "animKont", typeof(Animation)).GetComponent<Animation>();
		b.animKont = b.Anim.transform;
		b.glowa = Trigger(g, "glowa", new Vector3(0, 0.2f, 0), new Vector3(0.2f, 0.1f, 0.3f), LayerEnemy);
		b.glowa.AddComponent<glowaBabCzujka>().matka = b;
		b.Glowa = b.glowa.transform;
		b.zabijak = Trigger(g, "zabijak", Vector3.zero, new Vector3(0.8f, 0.3f, 0.3f), LayerEnemy, false);
		b.zabijak.AddComponent<zabijakBaba>();
		b.czujnikObj = Trigger(g, "czujnik", Vector3.zero, new Vector3(0.2f, 0.3f, 0.3f), LayerEnemy);
		b.czujnikObj.AddComponent<czujnikOczyBabci>().skr = b;
		b.czujnik = b.czujnikObj.transform;
		return g;
	}

	static BabciaN GrandmaIn(dom d, Vector3 at, float xL, float xR, bool right)
	{
		GameObject g = Inside(Grandma(xL, xR, right), d.BBabciaObj, at);
		d.Babcia = new[] { g };
		d.BabciaSkr = new[] { g.GetComponent<BabciaN>() };
		d.BBabcia = true;
		ResetHouse(d);
		return d.BabciaSkr[0];
	}

	[Fact]
	public void APoundThroughTheFloorKillsThePoliceAndTheGrandmaBelowWhoseHeadSpendsIt()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 3, 2, 5 });
		You you = StartRun();
		you.speed = 0;
		Vector3 at = you.transform.position;
		Pol pol = PoliceIn(Org.instance.DomyZestaw1S[1], at + Vector3.down * Scene.HouseLength, at.x - 0.05f, at.x + 0.05f, true);
		EngineLoop.Tick(5);
		Swipe("down");
		Until(() => !pol.gameObject.activeSelf);
		Assert.Equal(1, Org.hiyPolic);
		Assert.Equal(1, Org.instance.Mision3);
		Until(() => you.mOnGround && you.transform.position.y < at.y - 1);
		at = you.transform.position + Vector3.down * Scene.HouseLength;
		BabciaN baba = GrandmaIn(Org.instance.DomyZestaw1S[2], at, at.x - 0.05f, at.x + 0.05f, true);
		EngineLoop.Tick(5);
		Swipe("down");
		Until(() => baba.zabita);
		Assert.False(baba.glowa.activeSelf);
		Assert.False(you.zgniatacz.activeSelf);
		Assert.False(you.BedzieBoom);
	}

	[Fact]
	public void TheGrandmasStrikeThrowsThePlayerUpShieldedAndDropsItIntoAPound()
	{
		You you = StartRun();
		you.speed = 0;
		Vector3 at = you.transform.position;
		BabciaN baba = GrandmaIn(Org.instance.DomyZestaw1S[0], at + Vector3.right * 0.8f, at.x - 1.5f, at.x + 1.5f, false);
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

	/// <summary>
	/// The older grandma's prefab: a falling body seen by the camera; her side sensors (cL, cP) turn her, her eyes (czuj3B) see the
	/// player ahead of her.
	/// </summary>
	static GameObject OldGrandma()
	{
		GameObject g = EngineLoop.NewPrefab("babcia");
		g.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		g.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.3f, 0.3f);
		g.AddComponent<MeshRenderer>();
		g.layer = LayerEnemy;
		babcia b = g.AddComponent<babcia>();
		b.audioS = Child(g, "audioS", typeof(AudioSource));
		b.Anim = Child(g, "Kont", typeof(Animation)).GetComponent<Animation>();
		b.Kont = b.Anim.transform;
		b.czujka = Trigger(g, "cL", new Vector3(0.15f, 0, 0), new Vector3(0.05f, 0.2f, 0.3f), LayerEnemy);
		b.czujka2 = Trigger(g, "cP", new Vector3(-0.15f, 0, 0), new Vector3(0.05f, 0.2f, 0.3f), LayerEnemy);
		b.czujka.AddComponent<czujka>().skrypt = b.czujka2.AddComponent<czujka>().skrypt = b;
		b.czujka3 = Trigger(g, "oczy", new Vector3(-0.5f, 0, 0), new Vector3(0.5f, 0.2f, 0.3f), LayerEnemy);
		b.czujka3.AddComponent<czuj3B>().skr = b;
		return g;
	}

	[Fact]
	public void TheOldGrandmaWalksToThePlayerStopsToStrikeAndVanishesOnceItIsBelow()
	{
		You you = Centred(StartRun());
		Vector3 at = you.transform.position;
		var baba = ((GameObject)Object.Instantiate(Scene.Fill(OldGrandma()), at + new Vector3(1.2f, 0.05f, 0), Quaternion.identity)).GetComponent<babcia>();
		Until(() => baba.udezam);
		float x = baba.transform.position.x;
		Assert.True(x < at.x + 1);
		EngineLoop.Tick(30);
		Assert.Equal(x, baba.transform.position.x, 3);
		// The player walks off to the left, out of the reach of its pound's blast, and pounds down.
		you.speed = 2; you.prawo = true; you.lewo = false;
		EngineLoop.Tick(20);
		Swipe("down");
		Until(() => baba.uciekl);
		Assert.True(baba.GetComponent<Rigidbody>().isKinematic);
		Until(() => !baba.gameObject.activeSelf, 70);
		Assert.False(Org.soundPlup);
	}

	/// <summary>
	/// Homer's set (Org.HomerZest), which dom.Reset puts in a house: Homer on a falling body, his eyes (czujnik) across the room, his
	/// animations whose events (HomerAnim) look for a TV, grab and throw it; the TV beside him (a breakable Cos_new that kills in
	/// flight, wLocieKill) and its remote (homerSkr), whose beam at the TV shocks (promPilot).
	/// </summary>
	static GameObject HomerSet(float side, bool withHomer = true)
	{
		GameObject set = EngineLoop.NewPrefab("HomerZest");
		if (withHomer) HomerIn(set);
		return TvAndRemote(set, side);
	}

	static void HomerIn(GameObject set)
	{
		GameObject h = Child(set, "Homer", typeof(Rigidbody), typeof(BoxCollider), typeof(MeshRenderer));
		h.transform.localPosition = new Vector3(0, -1.25f, 0);
		h.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.19f, 0.3f);
		h.layer = LayerEnemy;
		Homer homer = h.AddComponent<Homer>();
		homer.Kont = Child(h, "Kont").transform;
		homer.KontAnim = Child(homer.Kont.gameObject, "KontAnim", typeof(Animation), typeof(HomerAnim));
		homer.KontAnim.GetComponent<HomerAnim>().homer = h;
		Animation anim = homer.KontAnim.GetComponent<Animation>();
		anim.AddClip(Scene.Clip("Idzie", 1f, "Sprawdzaj", 0.5f), "Idzie");
		anim.AddClip(Scene.Clip("Rzuca", 1f, "Chwytam", 0.3f, "Rzucam", 0.6f, "Koniec", 0.9f), "Rzuca");
		homer.HoldRZut = Child(h, "HoldRZut").transform;
		homer.HoldRZut.localPosition = new Vector3(0, 0.15f, 0);
		homer.czujnik = Trigger(h, "czujnik", Vector3.zero, new Vector3(5, 0.3f, 0.3f), LayerEnemy);
		homer.czujnik.AddComponent<czujnik>().skr = homer;
		homer.czujnikTv = Trigger(h, "czujnikTv", Vector3.zero, new Vector3(1, 0.3f, 0.3f), LayerEnemy);
		homer.czujnikTv.AddComponent<czujnikTv>().Homer = h;
	}

	static GameObject TvAndRemote(GameObject set, float side)
	{
		GameObject tv = Child(set, "Tv", typeof(Rigidbody), typeof(BoxCollider), typeof(tk2dSprite), typeof(Cos_new), typeof(wLocieKill));
		tv.transform.localPosition = new Vector3(0.6f * side, -1.25f, 0);
		tv.GetComponent<BoxCollider>().size = new Vector3(0.15f, 0.15f, 0.15f);
		tv.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		tv.GetComponent<Cos_new>().ifTvKill = true;
		tv.GetComponent<wLocieKill>().enabled = false;
		tv.tag = "Tv";
		tv.layer = Scene.LayerDebris;

		GameObject remote = Child(set, "pilot", typeof(BoxCollider), typeof(homerSkr));
		remote.transform.localPosition = new Vector3(-0.6f * side, -1.3f, 0);
		remote.GetComponent<BoxCollider>().size = Vector3.one * 0.1f;
		remote.GetComponent<BoxCollider>().isTrigger = true;
		homerSkr r = remote.GetComponent<homerSkr>();
		r.Tv = tv; r.TvTrans = tv.transform; r.pilot = remote.transform;
		r.Promien = Trigger(remote, "Promien", Vector3.zero, new Vector3(0.05f, 0.5f, 0.3f), LayerEnemy, false);
		r.Promien.GetComponent<BoxCollider>().center = new Vector3(0, 0.25f, 0);
		r.Promien.AddComponent<promPilot>();
		r.PromTramns = r.Promien.transform;
		return set;
	}

	[Fact]
	public void HomerSeesThePlayerWalksUpGrabsATvAndThrowsItSoThatItBreaksOnThePlayerAndKills()
	{
		You you = StartRun();
		you.speed = 0;
		dom d = Org.instance.DomyZestaw1S[0];
		Org.instance.HomerZest = Scene.Fill(HomerSet(Mathf.Sign(you.transform.position.x)));
		d.HomerBol = true;
		ResetHouse(d);
		EngineLoop.Tick();
		Homer homer = d.HomerZst.GetComponentInChildren<Homer>();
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

	/// <summary>The moving laser (Org.laserPoz) that dom.Reset puts in a house: ObslLasera drives its blinking beam (LaserPion) and its robot, first to the right.</summary>
	static GameObject LaserSet(float x)
	{
		GameObject set = EngineLoop.NewPrefab("laserPoz");
		ObslLasera o = set.AddComponent<ObslLasera>();
		o.wPrawo = true;
		GameObject beam = Trigger(set, "LaserPion", new Vector3(x, -0.7f, 0), new Vector3(0.05f, 1.4f, 0.3f), LayerEnemy);
		LaserPion l = beam.AddComponent<LaserPion>();
		l.obsLas = o;
		l.zolty = Child(beam, "zolty");
		o.trans = beam.transform;
		o.robot = Child(set, "robot").transform;
		o.robot.localPosition = new Vector3(x, -0.1f, 0);
		return set;
	}

	/// <summary>A laser turret of the laser interior: seen by the camera, it aims its barrel (LaserTlow) through a helper (Pusty).</summary>
	static GameObject Turret<T>() where T : Component
	{
		GameObject t = EngineLoop.NewPrefab(typeof(T).Name);
		t.AddComponent<MeshRenderer>();
		T laser = t.AddComponent<T>();
		typeof(T).GetField("Pusty").SetValue(laser, Child(t, "Pusty").transform);
		typeof(T).GetField("LaserTlow").SetValue(laser, Child(t, "LaserTlow").transform);
		return t;
	}

	[Fact]
	public void InALaserRoomTheTurretsAimAtThePlayerAndTheSweepingBeamKillsItAndStops()
	{
		You you = Centred(StartRun());
		dom d = Org.instance.DomyZestaw1S[0];
		Vector3 at = you.transform.position;
		LaserStr right = Inside(Turret<LaserStr>(), d.LaserObj, at + new Vector3(1, 0.6f, 0), false).GetComponent<LaserStr>();
		LaserStrL left = Inside(Turret<LaserStrL>(), d.LaserObj, at + new Vector3(-1, 0.6f, 0), false).GetComponent<LaserStrL>();
		Org.instance.laserPoz = Scene.Fill(LaserSet(1.2f));
		d.Laser = d.LaserPion = true;
		ResetHouse(d);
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

	/// <summary>A killing ball (kulkaZabi): a trigger sphere on the enemies' layer.</summary>
	static GameObject Ball()
	{
		GameObject b = EngineLoop.NewPrefab("kulkaZabi");
		b.AddComponent<SphereCollider>().radius = 0.1f;
		b.GetComponent<SphereCollider>().isTrigger = true;
		b.AddComponent<kulkaZabi>();
		b.layer = LayerEnemy;
		return Scene.Fill(b);
	}

	/// <summary>Sends a ball into the player; true when the player lives through it. The ball is gone either way.</summary>
	static bool Hit(You you)
	{
		var ball = (GameObject)Object.Instantiate(Ball(), you.transform.position, Quaternion.identity);
		EngineLoop.Tick(2);
		Assert.False(ball.activeSelf);
		return you != null;
	}

	[Fact]
	public void ABallKillsThePlayerAndCountsForItsMissionWhenThePlayerIsSmall()
	{
		Save.SaveIntArray("WylosowaneMis", new[] { 33, 2, 5 });
		You you = StartRun();
		you.Pomniejsz = true;
		EngineLoop.Tick();
		Assert.True(Hit(you) == false && Org.Pzabity);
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
		Assert.True(you.kostekLodu2 && you.kostkaLSpr2.activeSelf);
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
		you.lewo = true; you.prawo = false;
		you.Grubas();
		GameObject prefab = EngineLoop.NewPrefab("przecinak");
		prefab.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
		prefab.AddComponent<Przecinak>().rotSeed = 90;
		prefab.layer = LayerEnemy;
		var saw = ((GameObject)Object.Instantiate(Scene.Fill(prefab), you.transform.position + Vector3.right * 0.8f, Quaternion.identity)).GetComponent<Przecinak>();
		EngineLoop.Tick(10);
		Assert.True(saw.transform.eulerAngles.z > 10);
		Until(() => you == null && Org.Pzabity);
		Assert.True(saw.nieAktywny);
		float z = saw.transform.eulerAngles.z;
		EngineLoop.Tick(10);
		Assert.Equal(z, saw.transform.eulerAngles.z);
	}

	[Fact]
	public void TheRemotesBeamStretchesToItsTvAndShocksThePlayerInItToDeath()
	{
		You you = StartRun();
		you.lewo = you.prawo = false;
		dom d = Org.instance.DomyZestaw1S[0];
		Org.instance.HomerZest = Scene.Fill(HomerSet(1, false));
		d.HomerBol = true;
		ResetHouse(d);
		EngineLoop.Tick(10);
		homerSkr remote = d.HomerZst.GetComponentInChildren<homerSkr>();
		Vector3 tv = remote.Tv.transform.position, at = (tv + remote.transform.position) / 2;
		you.transform.position = new Vector3(at.x, you.transform.position.y, 0);
		remote.SendMessage("Wlacz");
		EngineLoop.Tick(2);
		Assert.Equal(2 * Vector3.Distance(tv, remote.transform.position), remote.PromTramns.localScale.y, 3);
		Assert.True(you.por2.activeSelf && you.pauza);
		EngineLoop.Tick(30);
		Assert.Equal(at.x, you.transform.position.x);
		Until(() => you == null && Org.Pzabity, 40);
	}

	[Fact]
	public void SeaweedHoldsThePlayerWhereItCaughtItShocksItToDeathAndThenCentresTheGhost()
	{
		You you = Centred(StartRun(), true);
		GameObject prefab = EngineLoop.NewPrefab("wodorost");
		prefab.AddComponent<BoxCollider>().size = new Vector3(0.1f, 0.5f, 0.3f);
		prefab.GetComponent<BoxCollider>().isTrigger = true;
		prefab.AddComponent<wodorost>();
		prefab.layer = LayerEnemy;
		var weed = ((GameObject)Object.Instantiate(Scene.Fill(prefab), you.transform.position + (you.lewo ? 0.5f : -0.5f) * Vector3.right,
			Quaternion.identity)).GetComponent<wodorost>();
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
		You you = StartRun();
		you.lewo = you.prawo = false;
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

	/// <summary>
	/// The older police officer: EnemyNew on a falling body seen by the camera, its eyes (oczyPol) ahead of it on the left, and its
	/// figure (kontAnim) with KontPol, which turns it to the way it walks and picks its animation.
	/// </summary>
	static GameObject OldPolice()
	{
		GameObject p = EngineLoop.NewPrefab("EnemyNew");
		p.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		p.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.3f, 0.3f);
		p.AddComponent<MeshRenderer>();
		p.layer = LayerEnemy;
		EnemyNew e = p.AddComponent<EnemyNew>();
		e.kontAnim = Child(p, "kontAnim", typeof(Animation), typeof(KontPol));
		KontPol k = e.kontAnim.GetComponent<KontPol>();
		k.EnemyS = e;
		k.Anim = e.kontAnim.GetComponent<Animation>();
		e.oczy = Trigger(p, "oczy", new Vector3(-0.4f, 0, 0), new Vector3(0.4f, 0.2f, 0.3f), LayerEnemy);
		e.oczy.AddComponent<oczyPol>().skr = e;
		e.zabijak = Trigger(p, "zabijak", Vector3.zero, new Vector3(0.4f, 0.3f, 0.3f), LayerEnemy, false);
		return p;
	}

	[Fact]
	public void TheOldPoliceFigureFacesItsWayWalksStrikesWhenItSeesThePlayerAndStopsOnceItIsBelow()
	{
		You you = Centred(StartRun());
		var e = ((GameObject)Object.Instantiate(Scene.Fill(OldPolice()), you.transform.position + new Vector3(1.2f, 0.05f, 0), Quaternion.identity))
			.GetComponent<EnemyNew>();
		KontPol k = e.kontAnim.GetComponent<KontPol>();
		EngineLoop.Tick(10);
		Assert.True(k.Anim.IsPlaying("PolIde1") && !e.mRight);
		Assert.Equal(0, k.trans.localEulerAngles.y, 1);
		Until(() => e.bije);
		EngineLoop.Tick();
		Assert.True(k.Anim.IsPlaying("PolHit"));
		Until(() => !e.bije, 70);
		EngineLoop.Tick();
		Assert.True(k.Anim.IsPlaying("PolIde1"));
		e.lewo = true; e.prawo = false;
		EngineLoop.Tick();
		Assert.True(e.mRight);
		Assert.InRange(k.trans.localEulerAngles.y, 179, 180);
		// It walks off to the right, out of the reach of the player's pound.
		EngineLoop.Tick(20);
		Swipe("down");
		Until(() => e.uciekl);
		EngineLoop.Tick();
		Assert.True(k.Anim.IsPlaying("PolStop"));
	}
}
