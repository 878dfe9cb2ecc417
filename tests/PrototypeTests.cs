// The older prototype's scripts on the engine loop: its player, controls, camera, enemies and shots.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PrototypeTests : World
{
	readonly StringWriter log = new StringWriter();

	public PrototypeTests()
	{
		Console.SetOut(log);
		UnityEngine.Random.InitState(7);
		Organizer.KontrolX = 0; Organizer.Fire = Organizer.Jump = Organizer.dotykany = false;
		Organizer.zabityLudek = Organizer.szklo = Organizer.roboExplo = Organizer.LudekPeka = Organizer.zebranyMoneta = false;
	}

	/// <summary>Runs frames and fails on any exception or error the game logged meanwhile.</summary>
	void Run(int frames = 1)
	{
		EngineLoop.Tick(frames);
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
	static PlayerMoj Player(Vector3 spawn, bool inScene = true)
	{
		if (GameObject.Find("camHolder") == null) new GameObject("camHolder").AddComponent<SmoothFollow>();
		if (GameObject.Find("spawnerStart") == null) Organizer.SpawnPosition = new GameObject("spawnerStart").transform;
		Organizer.SpawnPosition.position = spawn;
		var go = Obj("PlayerKont", spawn, null, "Player", 13);
		Add<CapsuleCollider>(go);
		Add<Rigidbody>(go).freezeRotation = true;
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
		EngineLoop.AddToScene(go);
		return o;
	}

	/// <summary>The prototype's walking enemy: a body tagged Enemy that leaves blood and a blast when hit.</summary>
	static Enemy MakeEnemy(Vector3 pos)
	{
		var go = Obj("Enemy", pos, null, "Enemy");
		Add<BoxCollider>(go).size = new Vector3(1, 2, 1);
		Add<Rigidbody>(go).freezeRotation = true;
		var e = Add<Enemy>(go);
		e.pKrew = Obj("pKrew", Vector3.zero);
		e.bomba = Obj("bomba", Vector3.zero);
		EngineLoop.AddToScene(go);
		return e;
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
		PlayerMoj p = Player(new Vector3(0, 1.2f, 0));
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
		PlayerMoj p = Player(new Vector3(0, 1.2f, 0));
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
		PlayerMoj prefab = Player(new Vector3(0, 1.2f, 0), false);
		PlayerMoj p = Player(new Vector3(0, 1.2f, 0));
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
	}

	[Fact]
	public void PlayerShotOnXKillsAnEnemyAndBreaksGlass()
	{
		Box("floor", new Vector3(0, -0.5f, 0), new Vector3(40, 1, 1));
		PlayerMoj p = Player(new Vector3(0, 1.2f, 0));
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
}
