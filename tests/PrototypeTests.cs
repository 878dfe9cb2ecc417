// The older prototype's scripts on the engine loop: its player, controls, camera, enemies and shots.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PrototypeTests : World
{
	public PrototypeTests()
	{
		UnityEngine.Random.InitState(7);
		Organizer.KontrolX = 0; Organizer.Fire = Organizer.Jump = Organizer.dotykany = false;
		Organizer.zabityLudek = Organizer.szklo = Organizer.roboExplo = Organizer.LudekPeka = Organizer.zebranyMoneta = false;
	}

	/// <summary>Runs frames and fails on any exception or error the game logged meanwhile.</summary>
	static void Run(int frames = 1)
	{
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { EngineLoop.Tick(frames); } finally { Console.SetOut(console); }
		string[] bad = log.ToString().Split('\n').Where(l => l.StartsWith("Exception") || l.StartsWith("Error")).ToArray();
		Assert.True(bad.Length == 0, string.Join("\n", bad));
	}

	// ---- helpers: objects built as their prefabs are ----

	static GameObject Obj(string name, Vector3 pos, GameObject parent = null, string tag = "Untagged", int layer = 0)
	{
		var go = EngineLoop.NewPrefab(name);
		go.tag = tag; go.layer = layer;
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.position = pos;
		return go;
	}

	static GameObject Box(string name, Vector3 pos, Vector3 size, string tag = "Untagged", int layer = 0, bool trigger = false)
	{
		var go = Obj(name, pos, null, tag, layer);
		var c = go.AddComponent<BoxCollider>(); c.size = size; c.isTrigger = trigger;
		EngineLoop.AddToScene(go);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component { return go.AddComponent<T>(); }

	/// <summary>The prototype player (PlayerKont): body, sounds, animator, controls and the parts its fields name.</summary>
	static PlayerMoj PlayerMojAt(Vector3 spawn, bool inScene = true)
	{
		if (GameObject.Find("camHolder") == null) new GameObject("camHolder").AddComponent<SmoothFollow>();
		if (GameObject.Find("spawnerStart") == null) Organizer.SpawnPosition = new GameObject("spawnerStart").transform;
		Organizer.SpawnPosition.position = spawn;
		var go = Obj("PlayerKont", spawn, null, "Player", 13);
		Add<CapsuleCollider>(go);
		Add<Rigidbody>(go).constraints = RigidbodyConstraints.FreezeRotation;
		Add<AudioSource>(go);
		var p = Add<PlayerMoj>(go);
		Add<sterowanie>(go).PlayerSkrypt = p;
		p.animator = Add<Animator>(go);
		p.PlayerInside = Obj("PlayerInside", spawn, go).transform;
		p.strzalka = Obj("strzalka", spawn, go);
		p.Widok = Obj("Widok", spawn, go);
		p.Gun = Obj("Gun", spawn, go);
		p.zgniatacz = Obj("zgniatacz", spawn, go);
		p.chwytak = Obj("chwytak", spawn, go);
		p.lufa = p.lufa2 = Obj("lufa", spawn + Vector3.right, go).transform;
		var sik = Obj("sikawka", spawn, go);
		p.sikawka = Add<ParticleSystem>(sik);
		p.sikawka2 = Add<ParticleEmitter>(sik);
		p.krew = Obj("krew", Vector3.zero);
		p.EmptyObj = Obj("EmptyObj", Vector3.zero);
		p.prtiklePoMonecie = Obj("coinFx", Vector3.zero);
		if (inScene) EngineLoop.AddToScene(go);
		return p;
	}

	static Organizer MakeOrganizer(GameObject playerPrefab)
	{
		if (GameObject.Find("spawnerStart") == null) new GameObject("spawnerStart");
		var go = Obj("Organizer", Vector3.zero);
		var o = Add<Organizer>(go);
		o.AudioSource1 = Obj("as1", Vector3.zero, go); Add<AudioSource>(o.AudioSource1);
		o.AudioSource2 = Obj("as2", Vector3.zero, go); Add<AudioSource>(o.AudioSource2);
		o.AudioSource3 = Obj("as3", Vector3.zero, go); Add<AudioSource>(o.AudioSource3);
		o.kosci = new[] { Obj("kosc", Vector3.zero, go), Obj("kosc", Vector3.zero, go), Obj("kosc", Vector3.zero, go) };
		o.myAudioList = Add<AudioListener>(go);
		o.Kam = Obj("Kam", Vector3.zero, go).transform;
		o.Player = playerPrefab;
		o.audioMoneta = new AudioClip { name = "moneta" };
		o.SoundfireRobot = new AudioClip { name = "fireRobot" };
		o.SoundroboExplo = new AudioClip { name = "roboExplo" };
		o.SoundSzklo = o.SoundSzklo2 = new AudioClip { name = "szklo" };
		o.audioLudekPeka = new AudioClip { name = "peka" };
		o.SoundPac = new AudioClip { name = "pac" };
		o.SoundBoom1 = new AudioClip { name = "boom" };
		o.AudioGaszenie1 = o.AudioGaszenie2 = new AudioClip { name = "gaszenie" };
		EngineLoop.AddToScene(go);
		return o;
	}

	/// <summary>The prototype's walking enemy: a body tagged Enemy that leaves blood and a blast when hit.</summary>
	static Enemy MakeEnemy(Vector3 pos)
	{
		var go = Obj("Enemy", pos, null, "Enemy");
		Add<BoxCollider>(go).size = new Vector3(1, 2, 1);
		Add<Rigidbody>(go).constraints = RigidbodyConstraints.FreezeRotation;
		var e = Add<Enemy>(go);
		e.pKrew = Obj("pKrew", Vector3.zero);
		e.bomba = Obj("bomba", Vector3.zero);
		EngineLoop.AddToScene(go);
		return e;
	}

	/// <summary>The patrolling robot with its barrels, flashes, bullets and what it leaves when killed.</summary>
	static robotEnemy MakeRobot(Vector3 pos)
	{
		var go = Obj("robot", pos, null, "Enemy");
		Add<BoxCollider>(go).size = new Vector3(1, 2, 1);
		Add<Rigidbody>(go).constraints = RigidbodyConstraints.FreezeRotation;
		var r = Add<robotEnemy>(go);
		r.animator = Add<Animator>(go);
		r.PlayerInside = Obj("inside", pos, go).transform;
		r.LufaL = Obj("LufaL", pos + new Vector3(-0.8f, 0, 0), go).transform;
		r.LufaR = Obj("LufaR", pos + new Vector3(0.8f, 0, 0), go).transform;
		r.FlashL = Obj("FlashL", Vector3.zero);
		r.FlashR = Obj("FlashR", Vector3.zero);
		r.BuletL = Obj("BuletL", Vector3.zero);
		var c = Add<BoxCollider>(r.BuletL); c.size = Vector3.one * 0.2f; c.isTrigger = true;
		Add<Rigidbody>(r.BuletL).isKinematic = true;
		var b = Add<PociskRoboci>(r.BuletL); b.speed = 5; b.bomba = Obj("blast", Vector3.zero);
		r.BuletR = r.BuletL;
		r.bomba = Obj("bomba", Vector3.zero);
		r.ludekZrob = Obj("ludekZrob", Vector3.zero);
		r.pKrew = Obj("pKrew", Vector3.zero);
		EngineLoop.AddToScene(go);
		return r;
	}

	static GameObject MainCamera()
	{
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		return cam;
	}

	static bool Playing(GameObject source, string clip)
	{
		var a = source.GetComponent<AudioSource>();
		return a.isPlaying && a.clip.name == clip;
	}

	[Fact]
	public void PlayerWalksOnTheAxisAndJumpsOnTheJumpButton()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		PlayerMoj p = PlayerMojAt(new Vector3(0, 1.2f, 0));
		Run(30);
		Assert.True(p.mOnGround);
		Input.SetAxis("Horizontal", 1);
		Run(30);
		Input.SetAxis("Horizontal", 0);
		float x = p.transform.position.x, y = p.transform.position.y;
		Assert.True(x > 3, "walked " + x);
		for (int i = 0; i < 10; i++) { Input.PressKey("Jump"); Run(); }
		Assert.True(p.transform.position.y > y + 1, "jumped to " + p.transform.position.y);
	}

	[Fact]
	public void LeftHalfTouchButtonSteersThePlayerAndTheJumpButtonMakesItJump()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		PlayerMoj p = PlayerMojAt(new Vector3(0, 1.2f, 0));
		var ui = Obj("UICamera", new Vector3(100, 0, -5));
		var sk = Add<uiCameraSkry>(ui);
		sk.Kam = Add<Camera>(ui);
		sk.maska = 1 << 5;
		sk.Btn1_UiSprite = Add<UISprite>(Box("btn1", new Vector3(92, 0, 0), new Vector3(2, 2, 1), layer: 5));
		sk.Btn2_UiSprite = Add<UISprite>(Box("btn2", new Vector3(96.25f, 0, 0), new Vector3(2, 2, 1), layer: 5));
		var jump = Box("btn4", new Vector3(104, 0, 0), new Vector3(2, 2, 1), layer: 5);
		Add<btn4>(jump).spr = Add<UISprite>(jump);
		EngineLoop.AddToScene(ui);
		Run(30);
		Input.FeedTouch(0, new Vector2(240, 320), TouchPhase.Began);
		Run(30);
		Assert.Equal(1f, Organizer.KontrolX, 3);
		Assert.Equal(Color.black, sk.Btn2_UiSprite.color);
		Assert.True(p.transform.position.x > 3, "walked " + p.transform.position.x);
		Input.FeedTouch(0, new Vector2(240, 320), TouchPhase.Ended);
		float y = p.transform.position.y;
		UICamera.Notify(jump, "OnPress", true);
		Run(30);
		Assert.Equal(0f, Organizer.KontrolX, 3);
		Assert.True(p.transform.position.y > y + 1, "jumped to " + p.transform.position.y);
	}

	[Fact]
	public void PlayerTakesACoinAndDiesFromARobotShotAndOrganizerSoundsAndRespawnsIt()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		PlayerMoj prefab = PlayerMojAt(new Vector3(0, 1.2f, 0), false);
		PlayerMoj p = PlayerMojAt(new Vector3(0, 1.2f, 0));
		Organizer o = MakeOrganizer(prefab.gameObject);
		Box("coin", new Vector3(0, 1, 0), new Vector3(0.5f, 0.5f, 0.5f), layer: 14, trigger: true);
		Run(10);
		Assert.Null(GameObject.Find("coin"));
		Assert.NotNull(GameObject.Find("coinFx(Clone)"));
		Assert.True(Playing(o.AudioSource3, "moneta"));
		Assert.False(o.kosci[0].activeSelf);
		var shot = Obj("shot", new Vector3(-3, 1, 0));
		Add<BoxCollider>(shot).isTrigger = true;
		var pr = Add<PociskRoboci>(shot);
		pr.speed = 10; pr.prawy = true; pr.bomba = Obj("bomba", Vector3.zero);
		EngineLoop.AddToScene(shot);
		Vector3 at = p.transform.position;
		Run(30);
		Assert.True(p == null && shot == null, "player and shot gone");
		Assert.NotNull(GameObject.Find("krew(Clone)"));
		Assert.True(o.kosci[2].activeSelf);
		Assert.Equal(at, o.kosci[2].transform.position);
		Run(60);
		var again = GameObject.Find("PlayerKont");
		Assert.NotNull(again);
		Assert.Same(again.transform, GameObject.Find("camHolder").GetComponent<SmoothFollow>().targetTrans);
		Assert.Equal(0f, again.transform.position.x, 2);
		Run(240);
		Assert.False(o.kosci[0].activeSelf);
	}

	[Fact]
	public void PlayerShotOnXKillsAnEnemyAndBreaksGlass()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		PlayerMoj p = PlayerMojAt(new Vector3(0, 1.2f, 0));
		var shot = Obj("Pocisk", Vector3.zero);
		var c = Add<BoxCollider>(shot); c.size = Vector3.one * 0.2f; c.isTrigger = true;
		Add<Rigidbody>(shot).isKinematic = true;
		Add<Pocisk>(shot).PSzyba = Obj("PSzyba", Vector3.zero);
		p.Pocisk1 = shot;
		Enemy e = MakeEnemy(new Vector3(5, 1, 0));
		Run(10);
		Input.PressKey("x");
		Run(18); // the key is read in FixedUpdate: the next press must fall in a frame with a physics step
		Assert.True(e == null, "enemy killed");
		Assert.NotNull(GameObject.Find("pKrew(Clone)"));
		Assert.NotNull(GameObject.Find("bomba(Clone)"));
		Assert.Null(GameObject.Find("Pocisk(Clone)"));
		var glass = Box("glass", new Vector3(6, 1, 0), new Vector3(0.2f, 2, 1), "Szyba");
		Input.PressKey("x");
		Run(20);
		Assert.True(glass == null, "glass broken");
		Assert.Equal(new Vector3(6, 1, 0), GameObject.Find("PSzyba(Clone)").transform.position);
	}

	[Fact]
	public void EnemyWalksAndTurnsAwayFromWallsItsSideRaysReach()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		Box("wallL", new Vector3(-1.6f, 1, 0), new Vector3(0.2f, 4, 1));
		Box("wallR", new Vector3(1.6f, 1, 0), new Vector3(0.2f, 4, 1));
		Enemy e = MakeEnemy(new Vector3(0, 1, 0));
		float max = 0;
		for (int i = 0; i < 300; i++) { Run(); max = Mathf.Max(max, Mathf.Abs(e.transform.position.x)); }
		Assert.InRange(max, 0.8f, 0.98f);
	}

	[Fact]
	public void PhysicsShotKillsAnEnemyAndBlowsUpOnAWall()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		var blast = Obj("blast", Vector3.zero);
		GameObject Shot()
		{
			var go = Obj("pocisk2", new Vector3(0, 1, 0));
			Add<SphereCollider>(go).radius = 0.1f;
			Add<Rigidbody>(go).useGravity = false;
			var s = Add<pocisk2>(go); s.speed = 10; s.bomba = blast;
			EngineLoop.AddToScene(go);
			return go;
		}
		Enemy e = MakeEnemy(new Vector3(3, 1, 0));
		GameObject a = Shot();
		Run(30);
		Assert.True(e == null && a == null, "enemy and shot gone");
		Assert.NotNull(GameObject.Find("pKrew(Clone)"));
		var wall = Box("wall", new Vector3(3, 1, 0), new Vector3(0.2f, 4, 1), "Sciana");
		GameObject b = Shot();
		Run(30);
		Assert.True(b == null && wall != null, "shot gone, wall stands");
		Assert.Equal(wall.transform.position, GameObject.Find("blast(Clone)").transform.position);
	}

	[Fact]
	public void RobotFiresOnItsAnimationCueItsBulletBlowsUpOnAWallAndAHitKillsIt()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		Box("wall", new Vector3(-4, 1, 0), new Vector3(0.2f, 4, 1), "Sciana", 0, true);
		robotEnemy r = MakeRobot(new Vector3(0, 1, 0));
		var eye = new GameObject("oczy").AddComponent<patrzalka>();
		eye.transform.position = new Vector3(0, 1, 0);
		eye.enemySkrypt = r; eye.maska = 1 << 13;
		Box("target", new Vector3(-2.5f, 1, 0), Vector3.one, layer: 13);
		Run(40);
		Assert.True(r.widzeCel && r.animator.GetBool("strzela"));
		Assert.Equal(1f, r.animator.GetLayerWeight(1));
		r.animator.SetFloat("Strzal", 1);
		Run();
		r.animator.SetFloat("Strzal", 0);
		Assert.True(Organizer.fireRobot);
		Assert.Same(r.LufaL, GameObject.Find("FlashL(Clone)").transform.parent);
		Assert.NotNull(GameObject.Find("BuletL(Clone)"));
		Run(60);
		Assert.Null(GameObject.Find("BuletL(Clone)"));
		Assert.Single(GameObject.FindObjectsOfType<Transform>(), t => t.name == "blast(Clone)");
		r.SendMessage("Dostalem");
		Run();
		Assert.True(r == null && Organizer.roboExplo, "robot destroyed");
		Assert.NotNull(GameObject.Find("bomba(Clone)"));
		Assert.NotNull(GameObject.Find("ludekZrob(Clone)"));
		Assert.NotNull(GameObject.Find("pKrew(Clone)"));
	}

	[Fact]
	public void RobotRestsThenWalksAndTurnsAwayFromWalls()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		Box("wallL", new Vector3(-1.6f, 1, 0), new Vector3(0.2f, 4, 1));
		Box("wallR", new Vector3(1.6f, 1, 0), new Vector3(0.2f, 4, 1));
		robotEnemy r = MakeRobot(new Vector3(0, 1, 0));
		Run(60);
		Assert.False(r.ide);
		Assert.Equal(0f, r.transform.position.x, 3);
		float max = 0;
		for (int i = 0; i < 600; i++) { Run(); max = Mathf.Max(max, Mathf.Abs(r.transform.position.x)); }
		Assert.InRange(max, 0.8f, 0.98f);
	}

	[Fact]
	public void PatrolsKeepToTheirBounds()
	{
		var n = new GameObject("EnemyN").AddComponent<EnemyN>();
		n.XL = -1; n.XR = 1;
		Box("floor", new Vector3(0, -0.5f, 5), new Vector3(40, 1, 1));
		var y = Obj("you2", new Vector3(0, 0.5f, 5));
		Add<BoxCollider>(y);
		Add<Rigidbody>(y).constraints = RigidbodyConstraints.FreezeRotation;
		Add<you2>(y);
		EngineLoop.AddToScene(y);
		float nMin = 0, nMax = 0, yMin = 0, yMax = 0;
		for (int i = 0; i < 180; i++)
		{
			Run();
			nMin = Mathf.Min(nMin, n.transform.position.x); nMax = Mathf.Max(nMax, n.transform.position.x);
			yMin = Mathf.Min(yMin, y.transform.position.x); yMax = Mathf.Max(yMax, y.transform.position.x);
		}
		Assert.InRange(nMin, -1.06f, -1f); Assert.InRange(nMax, 1f, 1.06f);
		Assert.InRange(yMin, -1.45f, -1.3f); Assert.InRange(yMax, 1.2f, 1.35f);
	}

	[Fact]
	public void CameraEasesToVarXAndASpawnTriggerMovesTheRespawnPoint()
	{
		kameraKont.varX = 10;
		var k = new GameObject("kam").AddComponent<kameraKont>();
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		PlayerMoj p = PlayerMojAt(new Vector3(0, 1.2f, 0));
		GameObject sp = Box("spawn", new Vector3(3, 1, 0), new Vector3(1, 2, 1), trigger: true);
		Add<spawn>(sp);
		Input.SetAxis("Horizontal", 1);
		Run(60);
		kameraKont.varX = 0.1f;
		Assert.InRange(k.transform.position.x, 6, 7);
		Assert.Same(sp.transform, Organizer.SpawnPosition);
	}

	[Fact]
	public void HoldingZSpraysAndReleasingFadesTheSprayOut()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		PlayerMoj p = PlayerMojAt(new Vector3(0, 1.2f, 0));
		Run(10);
		for (int i = 0; i < 60; i++) { Input.PressKey("z"); Run(); }
		Assert.True(p.leje && p.sikawka2.emit);
		Assert.Equal(20f, p.sikawka.emissionRate);
		Assert.Equal(6f, p.sikawka.startSpeed, 3);
		Assert.Equal(6f, p.sikawka2.localVelocity.z, 3);
		Run(60);
		Assert.False(p.leje || p.sikawka2.emit);
		Assert.Equal(0f, p.sikawka.emissionRate);
		Assert.Equal(0f, p.sikawka.startSpeed, 3);
	}

	[Fact]
	public void PlayerGrabsASeenCrateOnFireReleaseAndThrowsItTowardTheAim()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		PlayerMoj p = PlayerMojAt(new Vector3(0, 1, 0), false);
		var nos = Obj("nosidlo", new Vector3(0.5f, 2, 0), p.gameObject);
		p.nosidlo = nos;
		p.Snosidlo = Add<nosidlo>(nos);
		p.Snosidlo.SkrLudek = p; p.Snosidlo.trans = nos.transform;
		p.Snosidlo.cel = Obj("cel", new Vector3(3.5f, 5, 0), nos).transform;
		var c = Add<BoxCollider>(p.chwytak); c.isTrigger = true; c.center = new Vector3(1, -0.5f, 0);
		var ch = Add<Chwytak>(p.chwytak); ch.SPlayer = p; ch.Snosiedlo = p.Snosidlo;
		var st = Add<strzalka>(p.strzalka);
		st.SplayerK = p; st.prel = Obj("prel", Vector3.zero, p.strzalka).transform; st.obieckikPusty = Obj("pusty", Vector3.zero, p.strzalka).transform;
		EngineLoop.AddToScene(p.gameObject);
		var crate = Obj("crate", new Vector3(1.3f, 0.25f, 0), null, "F", 12);
		Add<BoxCollider>(crate).size = Vector3.one * 0.5f;
		Add<Rigidbody>(crate).mass = 2;
		Add<impactForce>(crate);
		EngineLoop.AddToScene(crate);
		Run(10);
		Assert.True(p.widzeObiekt);
		for (int i = 0; i < 5; i++) { Input.PressKey("z"); Run(); }
		Run(5);
		Assert.True(p.nosze && p.strzalka.activeSelf);
		Assert.Same(nos.transform, crate.transform.parent);
		Assert.Null(crate.GetComponent<Rigidbody>());
		for (int i = 0; i < 10; i++) { Input.PressKey("z"); Run(); }
		Assert.Equal(0.7f, p.moc, 3);
		Run(3);
		Assert.False(p.nosze);
		Assert.Null(crate.transform.parent);
		Vector3 v = crate.GetComponent<Rigidbody>().velocity;
		Assert.True(v.x > 2 && v.y > 2, "thrown at " + v);
	}

	[Fact]
	public void CrateFlungHardBreaksGlassAndHitsAnEnemyAndOrganizerSoundsIt()
	{
		Organizer o = MakeOrganizer(null);
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		GameObject Crate(float vx)
		{
			var go = Obj("crate", new Vector3(0, 1, 0), null, "F", 12);
			Add<BoxCollider>(go).size = Vector3.one * 0.5f;
			var rb = Add<Rigidbody>(go); rb.useGravity = false; rb.velocity = new Vector3(vx, 0, 0);
			Add<impactForce>(go);
			EngineLoop.AddToScene(go);
			return go;
		}
		var glass = Box("glass", new Vector3(2, 1, 0), new Vector3(0.2f, 2, 1), "Szyba");
		Crate(5);
		Run(30);
		Assert.True(glass == null, "glass broken");
		Assert.True(Playing(o.AudioSource2, "szklo") && Playing(o.AudioSource3, "pac"));
		Assert.Equal(0.25f, o.AudioSource3.GetComponent<AudioSource>().volume, 3);
		Enemy e = MakeEnemy(new Vector3(-3, 1, 0));
		e.tag = "En2";
		Crate(-5);
		Run(30);
		Assert.True(e == null, "enemy hit");
	}

	[Fact]
	public void GunAimsAtTheNearestEnemyInViewAndLetsGoWhenAllHaveLeft()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		var go = Obj("Widok", new Vector3(0, 1, 0));
		var c = Add<BoxCollider>(go); c.size = new Vector3(12, 4, 1); c.isTrigger = true;
		var w = Add<Widok>(go);
		w.wrogowie = new Transform[5];
		w.Player = Obj("player", new Vector3(0, 1, 0)).transform;
		w.GunHolder = Obj("gun", new Vector3(0, 1, 0), go).transform;
		w.celEmpty = Obj("celEmpty", new Vector3(0, 6, 0), go).transform;
		EngineLoop.AddToScene(go);
		Enemy far = MakeEnemy(new Vector3(4, 1, 0)), near = MakeEnemy(new Vector3(-2, 1, 0));
		Run(5);
		Assert.Same(near.transform, w.target);
		Assert.True(Vector3.Angle(w.GunHolder.forward, w.GunHolder.position - near.transform.position) < 5);
		far.transform.position = near.transform.position = new Vector3(20, 1, 0);
		Run(5);
		Assert.Null(w.target);
		Assert.Same(w.celEmpty, w.celForCel);
		Assert.True(Vector3.Angle(w.GunHolder.forward, Vector3.down) < 5);
	}

	[Fact]
	public void TouchOnThePadMovesTheAimTargetWhileItLasts()
	{
		MainCamera();
		var cel = new GameObject("Cel");
		var pad = Obj("pad", Vector3.zero);
		Add<BoxCollider>(pad).size = new Vector3(8, 8, 1);
		Add<EasyTouch>(pad);
		Add<pozycjaPalca>(pad);
		EngineLoop.AddToScene(pad);
		Input.FeedTouch(0, new Vector2(600, 320), TouchPhase.Began);
		Run();
		Assert.True(Organizer.dotykany);
		Assert.Equal(new Vector3(1.875f, 0, 5), cel.transform.position);
		Input.FeedTouch(0, new Vector2(720, 320), TouchPhase.Moved);
		Run();
		Assert.Equal(new Vector3(3.75f, 0, 5), Organizer.pozKropki);
		Assert.Equal(Organizer.pozKropki, cel.transform.position);
		Input.FeedTouch(0, new Vector2(720, 320), TouchPhase.Ended);
		Run();
		Assert.False(Organizer.dotykany);
	}

	[Fact]
	public void DragFromAnObjectPinsTheTargetToTheFinger()
	{
		MainCamera();
		var pad = Obj("pad", Vector3.zero);
		Add<BoxCollider>(pad).size = new Vector3(8, 8, 1);
		Add<EasyTouch>(pad);
		var m = Add<EasyTouchMoj>(pad);
		m.obiektCel = new GameObject("Cel").transform;
		EngineLoop.AddToScene(pad);
		Input.FeedTouch(0, new Vector2(480, 320), TouchPhase.Began);
		Run();
		Input.FeedTouch(0, new Vector2(600, 320), TouchPhase.Moved);
		Run(2);
		Assert.Equal(new Vector3(1.875f, 0, 5), m.obiektCel.position);
		Assert.Equal(m.obiektCel.position, Organizer.pozKropki);
	}

	[Fact]
	public void OrganizerPlaysEachRaisedFlagOnceOnItsSource()
	{
		Organizer o = MakeOrganizer(null);
		o.kamKontroler = new GameObject("kamKont");
		var shake = o.kamKontroler.AddComponent<kontenerKam>();
		Run();
		Organizer.JestBoom1 = Organizer.LudekPeka = Organizer.roboExplo = true;
		Run();
		Assert.True(Playing(o.AudioSource1, "boom") && Playing(o.AudioSource3, "peka") && Playing(o.AudioSource2, "roboExplo"));
		Assert.True(shake.szaking);
		Assert.False(Organizer.JestBoom1 || Organizer.LudekPeka || Organizer.roboExplo);
		o.AudioSource2.GetComponent<AudioSource>().Stop();
		Organizer.roboExplo = true;
		Run();
		Assert.True(Playing(o.AudioSource1, "roboExplo"));
		Assert.False(o.AudioSource2.GetComponent<AudioSource>().isPlaying);
		Organizer.fireRobot = Organizer.gaszeniePlomieni = true;
		Run();
		Assert.True(Playing(o.AudioSource2, "fireRobot") && Playing(o.AudioSource1, "gaszenie"));
	}

	[Fact]
	public void LittleManWalksAndTurnsAtWhatIsAheadAndItsLowerPartPassesFlagsOn()
	{
		Box("wall", new Vector3(4, 0, 0), new Vector3(0.2f, 4, 20));
		var go = Obj("ludek", Vector3.zero);
		Add<BoxCollider>(go).size = Vector3.one * 0.5f;
		var l = Add<ludek>(go);
		l.idzie = true; l.speed = 1;
		var dol = Add<ludekDol>(go);
		dol.anim = Add<Animator>(go);
		EngineLoop.AddToScene(go);
		float maxX = 0, minRight = 1;
		for (int i = 0; i < 600; i++) { Run(); maxX = Mathf.Max(maxX, go.transform.position.x); minRight = Mathf.Min(minRight, go.transform.right.x); }
		Assert.InRange(maxX, 2.9f, 4f);
		Assert.True(minRight < 0, "turned");
		Assert.True(go.transform.position.x < maxX - 1, "walked back to " + go.transform.position.x);
		go.SendMessage("A2");
		Run();
		Assert.True(dol.anim.GetBool("a2"));
		Assert.False(dol.anim.GetBool("a1"));
	}

	[Fact]
	public void FallenFigureTurnsIntoAPuffAndACoinAfterASecondOrAtOnceOnThePlayer()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		Box("player", new Vector3(5, 1, 0), new Vector3(1, 2, 1), "Player");
		var puff = Obj("puff", Vector3.zero);
		var coin = Obj("moneta", Vector3.zero);
		GameObject Figure(float x)
		{
			var go = Obj("figure", new Vector3(x, 2, 0));
			Add<BoxCollider>(go).size = Vector3.one * 0.5f;
			Add<Rigidbody>(go).constraints = RigidbodyConstraints.FreezeRotation;
			var f = Add<ludek_zrobota>(go);
			f.animations = Add<Animator>(go);
			f.puff = puff; f.moneta = coin;
			var c = Add<BoxCollider>(Obj("czujka", new Vector3(x, 2, 0), go)); c.isTrigger = true; c.size = new Vector3(1, 4, 1);
			EngineLoop.AddToScene(go);
			return go;
		}
		GameObject a = Figure(0), b = Figure(5.8f);
		Run(3);
		Assert.True(b == null && Organizer.LudekPeka, "figure at the player gone");
		Run(27);
		Assert.True(a != null);
		Run(45);
		Assert.True(a == null, "figure gone");
		Vector3 at = GameObject.FindObjectsOfType<Transform>().Last(t => t.name == "puff(Clone)").position;
		Assert.Equal(0f, at.x);
		Assert.Equal(at + Vector3.up, GameObject.FindObjectsOfType<Transform>().Last(t => t.name == "moneta(Clone)").position);
	}

	[Fact]
	public void OnScreenEnemyWalksDiesOnAKillerLayerAndSwitchesOffOnceThePlayerIsBelow()
	{
		MainCamera();
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		var go = Obj("EnemyNew", new Vector3(2, 1, 0));
		Add<BoxCollider>(go).size = new Vector3(1, 2, 1);
		var rb = Add<Rigidbody>(go); rb.constraints = RigidbodyConstraints.FreezeRotation;
		Add<MeshRenderer>(go);
		var e = Add<EnemyNew>(go);
		e.kontAnim = Obj("anim", Vector3.zero, go);
		e.zabijak = Obj("zabijak", Vector3.zero, go);
		e.oczy = Obj("oczy", Vector3.zero, go);
		e.bomba = Obj("bomba", Vector3.zero);
		e.monKont = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			e.monKont[i] = new GameObject("monKont");
			var m = e.monKont[i].AddComponent<MMonKont1>(); m.monetki = new GameObject[0]; m.moneta2S = new moneta3[0];
		}
		EngineLoop.AddToScene(go);
		Org.PozYou = new Vector3(0, 5, 0);
		Org.IDMMonKont = 4;
		Run(30);
		Assert.True(e.widoczny && !rb.isKinematic);
		Assert.True(go.transform.position.x < 1.5f, "walked left to " + go.transform.position.x);
		Box("killer", go.transform.position, Vector3.one, layer: 10, trigger: true);
		Run(2);
		Assert.False(go.activeSelf);
		Assert.True(Org.soundPlup);
		Assert.Equal(0f, Org.IDMMonKont);
		Assert.NotNull(GameObject.Find("bomba(Clone)"));
		GameObject.Find("killer").transform.position = new Vector3(0, 20, 0);
		Org.PozYou = new Vector3(0, -5, 0);
		go.SetActive(true);
		Run(10);
		Assert.True(e.uciekl && rb.isKinematic);
		Run(60);
		Assert.False(go.activeSelf);
	}

	[Fact]
	public void PlayerFallingFastSmashesGlassButStandsOnItWhenSlow()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		GameObject Pane(float x)
		{
			GameObject g = Box("pane", new Vector3(x, 2, 0), new Vector3(2, 0.2f, 1), "Szyba", 0, true);
			g.AddComponent<szklo>().partikle = Obj("shards", Vector3.zero);
			return g;
		}
		GameObject a = Pane(0), b = Pane(6);
		PlayerMoj p = PlayerMojAt(new Vector3(0, 6, 0));
		Run(60);
		Assert.True(a == null && Organizer.szklo, "pane smashed");
		Assert.NotNull(GameObject.Find("shards(Clone)"));
		Assert.Equal(1f, p.transform.position.y, 1);
		p.transform.position = new Vector3(6, 3.1f, 0);
		Run(30);
		Assert.False(b.GetComponent<Collider>().isTrigger);
		Assert.Equal(3.1f, p.transform.position.y, 1);
		Input.SetAxis("Horizontal", 1);
		Run(30);
		Assert.True(b != null && b.GetComponent<Collider>().isTrigger, "pane left whole and a trigger again");
	}
}
