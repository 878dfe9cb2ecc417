// The older prototype's own scene ("dotnet run --project Start -- prototype"), built from its classes as its scene would
// hold them: Organizer, the player (PlayerMoj with sterowanie, its view and gun, grabber, carrier and aim arrow), the touch controls,
// the following camera, a level along x (a coin, a crate, a pane of glass, a checkpoint, an enemy's room, a fire, a robot's room,
// the robots coming out and the UFO robot) and the figures walking in the back. Art is a blank placeholder; any other empty
// reference is filled by Binder.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scene
{
	/// <summary>The layers the prototype's scripts check besides the run's: the touch buttons and the crates the player grabs; and the fire's.</summary>
	const int LayerUI = 5, LayerCrates = 12, LayerFX = 1;

	/// <summary>Builds the prototype's scene and wakes it.</summary>
	public static void Prototype()
	{
		roots = new List<GameObject>();
		named = new Dictionary<string, GameObject>();
		// Set by the scripts themselves: at Start, or when they see, grab or aim at something; two of the sign's four sprites are unused.
		foreach (string n in new[] { "PlayerMoj.KamHolderSkrypt", "Widok.target", "Widok.celForCel", "Chwytak.obiekt", "nosidlo.obiekt",
			"strzalka.trans", "kameraKont.trans", "smKamera.trans", "kontenerKam.trans", "impactForce.Rig", "Pocisk.trans",
			"PociskRoboci.trans", "ludek.trans", "ludek_zrobota.trans", "you2.trans", "Enemy.trans", "EnemyN.trans",
			"SprawdzaCzyWidoczny2.uiS3", "SprawdzaCzyWidoczny2.uiS4" })
			runtime.Add(n);
		GameObject player = ProtoPlayer();
		roots.Add(player);
		named[player.name] = player;
		Root("spawnerStart").transform.position = new Vector3(0, 1, 0);
		ProtoCamera();
		ProtoTouch();
		ProtoLevel(player);
		ProtoRobots(player);
		ProtoBack();
		Binder.Bind(roots, Size, Leave, Parts);
		EngineLoop.AddToScene(roots.ToArray());
	}

	/// <summary>
	/// The player (PlayerKont) as its prefab is: PlayerMoj and sterowanie on a body with a capsule, sound and animator; the model
	/// (PlayerInside), which turns to the way it goes, with the barrel and the hose; the gun and the view that aims it at enemies;
	/// the grabber in front, the carrier above it with the aim arrow and the mark it throws at; the crusher under the feet; the shots.
	/// </summary>
	static GameObject ProtoPlayer()
	{
		GameObject p = Prefab("PlayerKont", typeof(CapsuleCollider), typeof(Rigidbody), typeof(AudioSource), typeof(Animator),
			typeof(PlayerMoj), typeof(sterowanie));
		p.tag = "Player";
		p.layer = LayerPlayer;
		p.transform.position = new Vector3(0, 1, 0);
		p.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
		PlayerMoj m = p.GetComponent<PlayerMoj>();
		p.GetComponent<sterowanie>().PlayerSkrypt = m;
		m.animator = p.GetComponent<Animator>();
		// The side rays stop the walk at walls, glass, enemies and robots (the default layer); crates are pushed.
		m.layerMask = 1 << 0;
		m.PlayerInside = Part(p, "PlayerInside", true).transform;
		m.PlayerInside.localPosition = new Vector3(0, 0.5f, 0);
		m.lufa = m.lufa2 = Part(m.PlayerInside.gameObject, "lufa", true).transform;
		m.lufa.localPosition = new Vector3(0.6f, 0, 0);
		// The hose sprays from the barrel's place along the model's facing (the hose's local z); its water flies half a second.
		GameObject hose = Part(m.PlayerInside.gameObject, "sikawka", true);
		hose.transform.localPosition = m.lufa.localPosition;
		hose.transform.localRotation = Quaternion.LookRotation(Vector3.right);
		m.sikawka = hose.AddComponent<ParticleSystem>();
		m.sikawka.startLifetime = 0.5f;
		m.sikawka2 = hose.AddComponent<ParticleEmitter>();
		hose.AddComponent<sikawka>();
		m.Gun = Part(p, "Gun", true);
		m.Widok = Sensor(p, "Widok", Vector3.zero, new Vector3(12, 4, 1));
		Widok w = m.WidokS = m.Widok.AddComponent<Widok>();
		w.wrogowie = new Transform[5];
		w.Player = p.transform;
		w.GunHolder = m.Gun.transform;
		w.celEmpty = Mark(m.Widok, "celEmpty", 0, -5);
		m.chwytak = Sensor(p, "chwytak", new Vector3(0.8f, -0.5f, 0), new Vector3(0.8f, 1, 1));
		Chwytak ch = m.chwytak.AddComponent<Chwytak>();
		ch.SPlayer = m;
		m.nosidlo = Part(p, "nosidlo", true);
		m.nosidlo.transform.localPosition = new Vector3(0.8f, 1.3f, 0);
		nosidlo n = ch.Snosiedlo = m.Snosidlo = m.nosidlo.AddComponent<nosidlo>();
		n.SkrLudek = m;
		n.trans = m.nosidlo.transform;
		m.strzalka = Part(p, "strzalka", false);
		m.strzalka.transform.localPosition = m.nosidlo.transform.localPosition;
		strzalka s = m.strzalka.AddComponent<strzalka>();
		s.SplayerK = m;
		s.prel = Part(m.strzalka, "prel", true).transform;
		s.obieckikPusty = Part(m.strzalka, "obieckikPusty", true).transform;
		n.cel = Mark(m.strzalka, "cel", 2, 1);
		m.zgniatacz = Part(p, "zgniatacz", false);
		GameObject shot = Prefab("Pocisk", typeof(Pocisk));
		Shot(shot, new Vector3(0.3f, 0.3f, 0.3f));
		m.Pocisk1 = Fill(shot);
		GameObject ball = Prefab("pocisk2", typeof(SphereCollider), typeof(Rigidbody), typeof(pocisk2));
		ball.GetComponent<SphereCollider>().radius = 0.1f;
		ball.GetComponent<Rigidbody>().useGravity = false;
		ball.GetComponent<pocisk2>().speed = 10;
		ball.GetComponent<pocisk2>().bomba = ProtoBlast();
		m.Pocisk2 = Fill(ball);
		return Fill(p);
	}

	/// <summary>A trigger box of the player's that only watches (the view, the grabber): on its own still body, off the rays.</summary>
	static GameObject Sensor(GameObject parent, string name, Vector3 at, Vector3 size)
	{
		GameObject go = Box(parent, name, at, size, LayerNoRays, true);
		go.AddComponent<Rigidbody>().isKinematic = true;
		return go;
	}

	/// <summary>A shot's trigger box on a still body, moved by its script.</summary>
	static void Shot(GameObject shot, Vector3 size)
	{
		BoxCollider box = shot.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = true;
		shot.AddComponent<Rigidbody>().isKinematic = true;
	}

	/// <summary>A blast (the shots' and the dead's "bomba"): a trigger sphere tagged Bomba that breaks walls and glass and hits enemies (rozp), gone after a second.</summary>
	static GameObject ProtoBlast()
	{
		GameObject b = Prefab("bomba", typeof(SphereCollider), typeof(Rigidbody), typeof(rozp), typeof(destroyThisTimed));
		b.tag = "Bomba";
		b.layer = LayerNoRays;
		b.GetComponent<SphereCollider>().isTrigger = true;
		b.GetComponent<Rigidbody>().isKinematic = true;
		b.GetComponent<destroyThisTimed>().destroyTime = 1;
		return Fill(b);
	}

	/// <summary>A coin the player takes on touching it: a trigger sphere on the coin layer.</summary>
	static GameObject ProtoCoin()
	{
		GameObject c = Prefab("moneta", typeof(SphereCollider));
		c.GetComponent<SphereCollider>().isTrigger = true;
		c.GetComponent<SphereCollider>().radius = 0.25f;
		c.layer = LayerCoins;
		return c;
	}

	/// <summary>
	/// The camera holder that follows the player (camHolder, SmoothFollow), the sway to the walking side (smKamera), the shakes
	/// (kontenerKam) and the main camera; Organizer with its three sources, its listener, the bones and the player prefab it
	/// respawns; and kameraKont, which eases to its x.
	/// </summary>
	static void ProtoCamera()
	{
		GameObject holder = Root("camHolder", typeof(SmoothFollow));
		GameObject shake = Child(Child(holder, "smKamera", typeof(smKamera)), "kamKontroler", typeof(kontenerKam));
		GameObject cam = Child(shake, "Kamera", typeof(Camera));
		cam.tag = "MainCamera";
		holder.transform.position = new Vector3(0, 1, -10);
		Organizer org = Root("Organizer", typeof(Organizer), typeof(AudioListener)).GetComponent<Organizer>();
		org.AudioSource1 = Child(org.gameObject, "AudioSource1", typeof(AudioSource));
		org.AudioSource2 = Child(org.gameObject, "AudioSource2", typeof(AudioSource));
		org.AudioSource3 = Child(org.gameObject, "AudioSource3", typeof(AudioSource));
		org.myAudioList = org.GetComponent<AudioListener>();
		org.kosci = new[] { Child(org.gameObject, "kosc0"), Child(org.gameObject, "kosc1"), Child(org.gameObject, "kosc2") };
		org.Kam = cam.transform;
		org.kamKontroler = shake;
		org.Player = ProtoPlayer();
		Root("kameraKont", typeof(kameraKont));
	}

	/// <summary>
	/// The touch controls: the interface camera apart from the world (uiCameraSkry), whose left half steers with btn1 and btn2 and
	/// whose right half fires (btn3) and jumps (btn4); the pad on the right half of the game camera's view that aims (pozycjaPalca,
	/// EasyTouch with EasyTouchMoj) and the mark it moves (Cel).
	/// </summary>
	static void ProtoTouch()
	{
		GameObject ui = Root("uiCamera", typeof(Camera), typeof(UICamera), typeof(uiCameraSkry));
		ui.transform.position = new Vector3(1000, 0, -5);
		uiCameraSkry sk = ui.GetComponent<uiCameraSkry>();
		sk.Kam = ui.GetComponent<Camera>();
		sk.kam = ui.GetComponent<UICamera>();
		sk.maska = 1 << LayerUI;
		sk.Btn1_UiSprite = TouchButton(ui, "btn1", -6, typeof(btn1));
		sk.Btn2_UiSprite = TouchButton(ui, "btn2", -3);
		TouchButton(ui, "btn3", 3, typeof(btn3));
		TouchButton(ui, "btn4", 6, typeof(btn4));
		Root("Cel");
		Root("EasyTouch", typeof(EasyTouch), typeof(EasyTouchMoj)).GetComponent<EasyTouchMoj>().obiektCel = Obj("Cel").transform;
		GameObject pad = Box(Obj("Kamera"), "pozycjaPalca", new Vector3(3.75f, 0, 5), new Vector3(7.5f, 10, 0.1f), LayerNoRays, true);
		pad.AddComponent<pozycjaPalca>();
	}

	/// <summary>A touch button in the interface camera's view, low on the screen at the given x, with its sprite and script.</summary>
	static UISprite TouchButton(GameObject ui, string name, float x, params Type[] script)
	{
		GameObject b = Box(ui, name, new Vector3(x, -2.5f, 5), new Vector3(2, 2, 1), LayerUI, false);
		UISprite spr = b.AddComponent<UISprite>();
		foreach (Type t in script) t.GetField("spr").SetValue(b.AddComponent(t), spr);
		return spr;
	}

	/// <summary>
	/// The level along x on one floor between two walls: a coin, a crate (impactForce), a pane of glass (szklo), a checkpoint
	/// (spawn), an enemy's low-walled room, a fire (ogien) and signs shown near the camera.
	/// </summary>
	static void ProtoLevel(GameObject player)
	{
		GameObject level = Root("Poziom");
		Box(level, "podloga", new Vector3(17, -0.5f, 0), new Vector3(48, 1, 1), 0, false);
		Wall(level, "ScianaL", -6, 6);
		Wall(level, "ScianaR", 40, 6);
		Box(level, "monetaPoziom", new Vector3(2, 0.5f, 0), new Vector3(0.5f, 0.5f, 0.5f), LayerCoins, true);
		GameObject crate = Root("skrzynka", typeof(BoxCollider), typeof(Rigidbody), typeof(impactForce));
		crate.transform.position = new Vector3(5, 0.3f, 0);
		crate.tag = "F";
		crate.layer = LayerCrates;
		crate.GetComponent<BoxCollider>().size = Vector3.one * 0.6f;
		crate.GetComponent<Rigidbody>().mass = 2;
		crate.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
		GameObject glass = Box(level, "szyba", new Vector3(8.5f, 2, 0), new Vector3(0.4f, 4, 1), 0, true);
		glass.tag = "Szyba";
		glass.AddComponent<szklo>();
		Box(level, "spawn", new Vector3(12.5f, 1, 0), new Vector3(1, 2, 1), LayerNoRays, true).AddComponent<spawn>();
		Wall(level, "ScianaPokojL", 14, 1.2f);
		Wall(level, "ScianaPokojR", 20, 1.2f);
		GameObject e = Root("Enemy", typeof(BoxCollider), typeof(Rigidbody), typeof(Enemy));
		e.tag = "Enemy";
		e.transform.position = new Vector3(17, 1, 0);
		e.GetComponent<BoxCollider>().size = new Vector3(1, 2, 1);
		e.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
		e.GetComponent<Enemy>().bomba = ProtoBlast();
		e.GetComponent<Enemy>().player = player.transform;
		// Flames as tall as the player, on the effects' layer (TransparentFX), which the player's side rays pass: it walks through.
		GameObject fire = Root("ogien", typeof(CapsuleCollider), typeof(ParticleSystem), typeof(ogien));
		fire.tag = "Ogien";
		fire.layer = LayerFX;
		fire.transform.position = new Vector3(22, 1, 0);
		fire.GetComponent<CapsuleCollider>().isTrigger = true;
		ogien f = fire.GetComponent<ogien>();
		f.Pogien = fire.GetComponent<ParticleSystem>();
		f.moneta = ProtoCoin();
		f.wyrzutani = Mark(fire, "wyrzutani", 0, 1);
		SprawdzaCzyWidoczny sign = Root("znak", typeof(UISprite), typeof(SprawdzaCzyWidoczny)).GetComponent<SprawdzaCzyWidoczny>();
		sign.transform.position = new Vector3(3, 3, 0);
		sign.uiS = sign.GetComponent<UISprite>();
		sign.trans = sign.transform;
		SprawdzaCzyWidoczny2 signs = Root("znaki", typeof(SprawdzaCzyWidoczny2)).GetComponent<SprawdzaCzyWidoczny2>();
		signs.transform.position = new Vector3(17, 3, 0);
		signs.uiS = Child(signs.gameObject, "znaki1", typeof(UISprite)).GetComponent<UISprite>();
		signs.uiS2 = Child(signs.gameObject, "znaki2", typeof(UISprite)).GetComponent<UISprite>();
		signs.trans = signs.transform;
	}

	/// <summary>A wall (tagged Sciana) standing on the floor at x, of the given height.</summary>
	static void Wall(GameObject level, string name, float x, float height)
	{
		Box(level, name, new Vector3(x, height / 2, 0), new Vector3(0.4f, height, 1), 0, false).tag = "Sciana";
	}

	/// <summary>
	/// The robots' part: a patrolling robot (robotEnemy) in its room with its eyes (patrzalka), which see the player three units
	/// ahead; the ten robots that come out one by one (robotyWychdozce1, roboWychodzacy); and the UFO robot (roboWychUfo) with its
	/// little man.
	/// </summary>
	static void ProtoRobots(GameObject player)
	{
		GameObject level = Obj("Poziom");
		Wall(level, "ScianaRobotL", 24, 1.2f);
		Wall(level, "ScianaRobotR", 31, 1.2f);
		GameObject r = Root("robot", typeof(BoxCollider), typeof(Rigidbody), typeof(Animator), typeof(robotEnemy));
		r.tag = "Enemy";
		r.transform.position = new Vector3(27.5f, 1, 0);
		r.GetComponent<BoxCollider>().size = new Vector3(1, 2, 1);
		r.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
		robotEnemy re = r.GetComponent<robotEnemy>();
		re.animator = r.GetComponent<Animator>();
		// The shooting state's clip raises "Strzal" once, 0.3 s in.
		re.animator.AddCurve("strzela", "Strzal", 0.3f, 0.35f);
		re.player = player.transform;
		re.PlayerInside = Part(r, "inside", true).transform;
		re.LufaL = Mark(r, "LufaL", -0.8f, 0.3f);
		re.LufaR = Mark(r, "LufaR", 0.8f, 0.3f);
		re.BuletL = RobotShot(false);
		re.BuletR = RobotShot(true);
		re.bomba = ProtoBlast();
		re.ludekZrob = FallenFigure();
		patrzalka eyes = Child(r, "oczy", typeof(patrzalka)).GetComponent<patrzalka>();
		eyes.transform.localPosition = new Vector3(0, 0.5f, 0);
		eyes.enemySkrypt = re;
		eyes.maska = 1 << LayerPlayer;

		robotyWychdozce1 gate = Root("robotyWychdozce1", typeof(robotyWychdozce1)).GetComponent<robotyWychdozce1>();
		gate.roboty = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			gate.roboty[i] = Child(gate.gameObject, "roboWych" + i, typeof(Animator), typeof(roboWychodzacy));
			gate.roboty[i].transform.position = new Vector3(33 + 0.5f * i, 1, 2);
			gate.roboty[i].GetComponent<roboWychodzacy>().anim = gate.roboty[i].GetComponent<Animator>();
			gate.roboty[i].SetActive(false);
		}
		GameObject ufo = Root("roboWychUfo", typeof(Animator), typeof(roboWychUfo));
		ufo.transform.position = new Vector3(37, 3, 0);
		roboWychUfo u = ufo.GetComponent<roboWychUfo>();
		u.anim = ufo.GetComponent<Animator>();
		// Its landing clip fires at 2 s and changes the belly's look at 2.5 s.
		u.anim.AddCurve(null, "Strzela", 2f, 2.05f);
		u.anim.AddCurve(null, "Tekstura", 2.5f, 2.55f);
		u.ludek = Child(ufo, "ludekUfo", typeof(Animator));
		u.anim2Ludka = u.ludek.GetComponent<Animator>();
		u.brzuch = Child(ufo, "brzuch", typeof(MeshRenderer));
		u.pociskHolder = Mark(ufo, "pociskHolder", 0, -0.5f);
		u.pocisk = RobotShot(false);
	}

	/// <summary>The robots' bullet (PociskRoboci), flying right or left.</summary>
	static GameObject RobotShot(bool right)
	{
		GameObject b = Prefab("PociskRoboci", typeof(PociskRoboci));
		Shot(b, new Vector3(0.2f, 0.2f, 0.2f));
		PociskRoboci p = b.GetComponent<PociskRoboci>();
		p.speed = 5;
		p.prawy = right;
		p.bomba = ProtoBlast();
		return Fill(b);
	}

	/// <summary>The little man a dead robot leaves (ludek_zrobota): a falling body with its animator and a sensor for the player; it turns into a puff and a coin.</summary>
	static GameObject FallenFigure()
	{
		GameObject f = Prefab("ludek_zrobota", typeof(BoxCollider), typeof(Rigidbody), typeof(Animator), typeof(ludek_zrobota));
		f.GetComponent<BoxCollider>().size = Vector3.one * 0.5f;
		f.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation;
		ludek_zrobota l = f.GetComponent<ludek_zrobota>();
		l.animations = f.GetComponent<Animator>();
		l.moneta = ProtoCoin();
		Box(f, "czujka", Vector3.zero, new Vector3(1, 2, 1), LayerNoRays, true);
		return Fill(f);
	}

	/// <summary>
	/// The back of the level (z 20) on a floor of its own between two walls: you2 and EnemyN patrolling, the little man (ludek with
	/// ludekDol) walking and turning at what is ahead, and EnemyNew2.
	/// </summary>
	static void ProtoBack()
	{
		GameObject back = Root("Tlo");
		back.transform.position = new Vector3(0, 0, 20);
		Box(back, "podlogaTlo", new Vector3(3, -0.5f, 0), new Vector3(16, 1, 20), 0, false);
		Box(back, "ScianaTloL", new Vector3(2.5f, 1, 0), new Vector3(0.2f, 2, 20), 0, false);
		Box(back, "ScianaTloR", new Vector3(9.5f, 1, 0), new Vector3(0.2f, 2, 20), 0, false);
		GameObject y = Root("you2", typeof(BoxCollider), typeof(Rigidbody), typeof(you2));
		y.transform.position = new Vector3(0, 0.5f, 20);
		y.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionZ;
		GameObject l = Root("ludek", typeof(BoxCollider), typeof(Animator), typeof(ludek), typeof(ludekDol));
		l.transform.position = new Vector3(5, 0.5f, 20);
		l.GetComponent<BoxCollider>().size = Vector3.one * 0.5f;
		l.GetComponent<ludek>().idzie = true;
		l.GetComponent<ludek>().speed = 1;
		l.GetComponent<ludekDol>().anim = l.GetComponent<Animator>();
		EnemyN n = Root("EnemyN", typeof(EnemyN)).GetComponent<EnemyN>();
		n.transform.position = new Vector3(6, 2, 20);
		n.XL = 4;
		n.XR = 8;
		Root("EnemyNew2", typeof(EnemyNew2)).transform.position = new Vector3(0, 2, 20);
	}
}
