// The older prototype's scripts in its own scene as the start builds it ("-- prototype"): its player, controls, camera,
// enemies, robots and shots.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PrototypeTests : World
{
	/// <summary>Builds the prototype's scene as the start does, with a fixed seed, and runs it half a second.</summary>
	static void LaunchPrototype()
	{
		// The fixed seed makes every draw from UnityEngine.Random in the scene repeat between
		// runs, so positions and chosen clips fall inside the tests' ranges each time.
		UnityEngine.Random.InitState(7);
		EngineLoop.SceneBuilder = Scene.Prototype;
		Scene.Prototype();
		// Thirty frames make the half second of the summary, so one frame is a sixtieth of a
		// second, and the frame counts below follow that rate.
		Run(30);
	}

	/// <summary>Runs frames and fails on any exception or error the game logged meanwhile.</summary>
	static void Run(int frames = 1) { Checked(() => EngineLoop.Tick(frames)); }

	/// <summary>The start's "key NAME FRAMES": the key held for the frames.</summary>
	static void Key(string name, int frames = 1) { Typed("key " + name + " " + frames.ToString(CultureInfo.InvariantCulture)); }

	/// <summary>A command typed to the start.</summary>
	static void Typed(string command) { Checked(() => Program.Run(command.Split(' '))); }

	static void Checked(Action frames)
	{
		// The previous writer is kept so that the finally can put it back even when the frames
		// throw. A thrown exception then fails the test before any scan.
		TextWriter console = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		try { frames(); } finally { Console.SetOut(console); }
		// Only lines that begin with the words Exception or Error count. The text is split on
		// newline alone, so a trailing carriage return stays on a line without changing how it
		// starts.
		string[] bad = log.ToString().Split('\n').Where(l => l.StartsWith("Exception") || l.StartsWith("Error")).ToArray();
		Assert.True(bad.Length == 0, string.Join("\n", bad));
	}

	/// <summary>Presses x until a shot flies, as a player would: the player reads the key in FixedUpdate, which a frame may go without.</summary>
	static void Shoot()
	{
		// There are at most two tries, each one plain frame and then x held for one frame. The
		// loop stops as soon as any object named Pocisk(Clone) exists, so a shot left over from
		// earlier would end it at once.
		for (int i = 0; i < 2 && GameObject.Find("Pocisk(Clone)") == null; i++)
		{
			Run();
			Key("x");
		}
		// The test fails when both tries gave no shot.
		Assert.NotNull(GameObject.Find("Pocisk(Clone)"));
	}

	static bool Playing(GameObject source, string clip)
	{
		var a = source.GetComponent<AudioSource>();
		// The && reads the clip's name only while the source plays, so a stopped source gives
		// false whatever clip it holds.
		return a.isPlaying && a.clip.name == clip;
	}

	/// <summary>
	/// This hides the base member of the same name and looks up PlayerKont on each read. After a
	/// respawn it returns the new object, while a saved reference still points at the destroyed
	/// one.
	/// </summary>
	static new PlayerMoj Player { get { return Find<PlayerMoj>("PlayerKont"); } }

	[Fact]
	public void PlayerWalksJumpsThrowsTheCrateThroughTheGlassAndShootsTheEnemy()
	{
		LaunchPrototype();
		PlayerMoj p = Player;
		Organizer o = Find<Organizer>("Organizer");
		// Twenty frames of right put the player between x 4 and 5. By then monetaPoziom is gone
		// and audioMoneta plays on the third source.
		Key("right", 20);
		Assert.InRange(p.transform.position.x, 4, 5);
		Assert.Null(GameObject.Find("monetaPoziom"));
		Assert.True(Playing(o.AudioSource3, "audioMoneta"));
		Key("space", 10);
		Assert.True(p.transform.position.y > 2.5f, "jumped to " + p.transform.position.y);
		Run(60);
		Key("z", 5);
		Run(5);
		Transform crate = GameObject.Find("skrzynka").transform;
		// After five frames of z, skrzynka hangs under nosidlo. A further 55 frames of z leave moc
		// between 0.85 and 1, and the next 60 frames without z carry it into szyba.
		Assert.Same(p.nosidlo.transform, crate.parent);
		Key("z", 55);
		Assert.InRange(p.moc, 0.85f, 1f);
		Run(60);
		Assert.Null(GameObject.Find("szyba"));
		Assert.True(Playing(o.AudioSource2, "SoundSzklo") || Playing(o.AudioSource2, "SoundSzklo2"));
		Key("right", 10);
		Shoot();
		Run(40);
		Assert.Null(GameObject.Find("Enemy"));
		Assert.NotNull(GameObject.Find("bomba(Clone)"));
		Key("right", 20);
		// The spawn point is compared by reference: after the walk, Organizer.SpawnPosition is the
		// very transform named spawn.
		Assert.Same(GameObject.Find("spawn").transform, Organizer.SpawnPosition);
	}

	[Fact]
	public void LeftHalfTouchOnBtn2SteersRightAndBtn4MakesThePlayerJump()
	{
		LaunchPrototype();
		PlayerMoj p = Player;
		// On the 960-pixel-wide screen worked out in the pad test below, x 288 is left of the
		// middle at 480.
		Input.FeedTouch(0, new Vector2(288, 160), TouchPhase.Began);
		Run(20);
		// The third argument rounds both sides to three decimals before comparing, so KontrolX
		// must read 1 here and 0 after the release.
		Assert.Equal(1f, Organizer.KontrolX, 3);
		Assert.Equal(Color.black, Find<UISprite>("btn2").color);
		Assert.True(p.transform.position.x > 2, "walked " + p.transform.position.x);
		Input.FeedTouch(0, new Vector2(288, 160), TouchPhase.Ended);
		Run(30);
		Assert.Equal(0f, Organizer.KontrolX, 3);
		float y = p.transform.position.y;
		// The command tap NAME FRAMES holds the named button for fifteen frames. The jump must
		// lift the player more than 1 above the height read just before.
		Typed("tap btn4 15");
		Assert.True(p.transform.position.y > y + 1, "jumped to " + p.transform.position.y);
	}

	[Fact]
	public void HoldingBtn3ByTheFireSpraysItOutAndItsCoinComesOut()
	{
		LaunchPrototype();
		// The player is put at x 20.8 by hand. The 30 frames of btn3 start one of two clips on the
		// first source, and 120 more frames remove ogien and leave a moneta(Clone).
		Player.transform.position = new Vector3(20.8f, 1, 0);
		Typed("tap btn3 30");
		Organizer o = Find<Organizer>("Organizer");
		Assert.True(Playing(o.AudioSource1, "AudioGaszenie1") || Playing(o.AudioSource1, "AudioGaszenie2"));
		Run(120);
		Assert.Null(GameObject.Find("ogien"));
		Assert.NotNull(GameObject.Find("moneta(Clone)"));
	}

	[Fact]
	public void PlayerLandingInTheFireJumpsAndWalksOn()
	{
		LaunchPrototype();
		PlayerMoj p = Player;
		p.transform.position = new Vector3(21.9f, 4, 0);
		Run(60);
		Key("space", 10);
		Assert.True(p.transform.position.y > 2.5f, "jumped to " + p.transform.position.y);
		Run(60);
		Key("right", 20);
		Assert.True(p.transform.position.x > 23, "walked to " + p.transform.position.x);
	}

	[Fact]
	public void ShotBreaksTheGlassIntoShardsWhereItStood()
	{
		LaunchPrototype();
		// The position is read first because Find stops returning the pane once it breaks. The
		// shards' clone must stand exactly there.
		Vector3 at = GameObject.Find("szyba").transform.position;
		Shoot();
		Run(40);
		Assert.Null(GameObject.Find("szyba"));
		Assert.Equal(at, GameObject.Find("PSzyba(Clone)").transform.position);
	}

	[Fact]
	public void PlayerStandsOnTheGlassWhenSlowAndSmashesItWhenFallingFast()
	{
		LaunchPrototype();
		PlayerMoj p = Player;
		Collider glass = Find<Collider>("szyba");
		// Starting 1 above the top of szyba's collider, thirty frames must leave the player at
		// that height to one decimal with the collider still solid. The walk afterwards turns the
		// collider into a trigger.
		p.transform.position = new Vector3(8.5f, glass.bounds.max.y + 1, 0);
		Run(30);
		Assert.False(glass.isTrigger);
		Assert.Equal(glass.bounds.max.y + 1, p.transform.position.y, 1);
		Key("right", 10);
		Run(30);
		Assert.True(glass.isTrigger);
		// From y 9 the player falls onto the pane. The saved Collider reference then compares
		// equal to null through Unity's overloaded ==, which reports destroyed objects as null.
		p.transform.position = new Vector3(8.5f, 9, 0);
		Run(60);
		Assert.True(glass == null, "pane smashed");
		Assert.NotNull(GameObject.Find("partikle(Clone)"));
		Assert.True(Playing(Find<Organizer>("Organizer").AudioSource2, "SoundSzklo") || Playing(Find<Organizer>("Organizer").AudioSource2, "SoundSzklo2"));
	}

	[Fact]
	public void HoldingZSpraysAndReleasingFadesTheSprayOut()
	{
		LaunchPrototype();
		PlayerMoj p = Player;
		// After 60 frames of z, leje and sikawka2.emit are on, the rate equals
		// iloscPartikliZSikawki, and both speeds read 6. Sixty frames without z must turn the
		// flags off and bring the rate and startSpeed to 0.
		Key("z", 60);
		Assert.True(p.leje && p.sikawka2.emit);
		Assert.Equal(p.iloscPartikliZSikawki, p.sikawka.emissionRate);
		Assert.Equal(6f, p.sikawka.startSpeed, 3);
		Assert.Equal(6f, p.sikawka2.localVelocity.z, 3);
		Run(60);
		Assert.False(p.leje || p.sikawka2.emit);
		Assert.Equal(0f, p.sikawka.emissionRate);
		Assert.Equal(0f, p.sikawka.startSpeed, 3);
	}

	[Fact]
	public void EnemyWalksAndTurnsAwayFromTheWallsItsSideRaysReach()
	{
		LaunchPrototype();
		Transform e = GameObject.Find("Enemy").transform;
		float min = e.position.x, max = min;
		// Over 600 frames, ten seconds, the test tracks the lowest and highest x the enemy
		// reaches.
		for (int i = 0; i < 600; i++) { Run(); min = Mathf.Min(min, e.position.x); max = Mathf.Max(max, e.position.x); }
		// The rays reach 0.6 from the middle of the enemy (1 wide) to the faces of its room's walls at 14.2 and 19.8.
		Assert.InRange(min, 14.76f, 14.85f);
		// Worked: 14.2 + 0.6 = 14.8 and 19.8 - 0.6 = 19.2, each allowed a few hundredths of slack
		// either way.
		Assert.InRange(max, 19.15f, 19.24f);
	}

	[Fact]
	public void GunAimsAtTheEnemyInViewAndLetsGoWhenItHasLeft()
	{
		LaunchPrototype();
		PlayerMoj p = Player;
		Widok w = p.WidokS;
		Transform e = GameObject.Find("Enemy").transform;
		Assert.Null(w.target);
		// At x 13 the gun's target becomes the enemy's transform. The aim must lie within 5
		// degrees of GunHolder.position minus the enemy's position; back at x 0 the target clears
		// and the same check runs against celEmpty.
		p.transform.position = new Vector3(13, 1, 0);
		Run(5);
		Assert.Same(e, w.target);
		Assert.True(Vector3.Angle(w.GunHolder.forward, w.GunHolder.position - e.position) < 5);
		p.transform.position = new Vector3(0, 1, 0);
		Run(5);
		Assert.Null(w.target);
		Assert.True(Vector3.Angle(w.GunHolder.forward, w.GunHolder.position - w.celEmpty.position) < 5);
	}

	[Fact]
	public void TouchOnThePadAimsAndADragPinsTheMarkToTheFinger()
	{
		LaunchPrototype();
		Transform cam = GameObject.Find("Kamera").transform;
		Input.FeedTouch(0, new Vector2(720, 320), TouchPhase.Began);
		Run(2);
		// A quarter of the 15-wide view right of the middle, 15 in front of the camera.
		Assert.Equal(cam.position + new Vector3(3.75f, 0, 15), Organizer.pozKropki);
		Assert.True(Organizer.dotykany && Player.dotykany);
		Input.FeedTouch(0, new Vector2(840, 320), TouchPhase.Moved);
		Run(2);
		// Worked: moving 120 pixels shifted the mark by 1.875, so one pixel is 15/960 of a unit. x
		// 840 is 360 pixels right of the middle at 480, and 360 × 15/960 = 5.625.
		Assert.Equal(cam.position + new Vector3(5.625f, 0, 15), GameObject.Find("Cel").transform.position);
		Input.FeedTouch(0, new Vector2(840, 320), TouchPhase.Ended);
		Run();
		Assert.False(Organizer.dotykany);
	}

	[Fact]
	public void RobotSeesThePlayerAndAimsAndAShotKillsItIntoAFigureThatTurnsIntoACoin()
	{
		LaunchPrototype();
		robotEnemy r = Find<robotEnemy>("robot");
		Organizer o = Find<Organizer>("Organizer");
		// The player stands two to the left of the robot for sixty frames. The robot must report
		// widzeCel, set strzela on its animator and bring layer 1 to full weight.
		Player.transform.position = r.transform.position + new Vector3(-2, 0, 0);
		Run(60);
		Assert.True(r.widzeCel && r.animator.GetBool("strzela"));
		Assert.Equal(1f, r.animator.GetLayerWeight(1));
		Shoot();
		Run(10);
		// Ten frames after the shot, the saved reference compares equal to null and the figure
		// clone exists. Seventy frames later it gives way to puff(Clone) and moneta(Clone).
		Assert.True(r == null, "robot destroyed");
		Assert.True(Playing(o.AudioSource2, "SoundroboExplo"));
		Assert.NotNull(GameObject.Find("ludek_zrobota(Clone)"));
		Run(70);
		Assert.Null(GameObject.Find("ludek_zrobota(Clone)"));
		Assert.NotNull(GameObject.Find("puff(Clone)"));
		Assert.NotNull(GameObject.Find("moneta(Clone)"));
	}

	[Fact]
	public void ARobotsAimedShotKillsThePlayerAndOrganizerRespawnsItAtTheCheckpoint()
	{
		LaunchPrototype();
		robotEnemy r = Find<robotEnemy>("robot");
		PlayerMoj dead = Player;
		dead.transform.position = r.transform.position + new Vector3(-2, 0, 0);
		Run(60);
		Assert.True(r.widzeCel);
		// This runs up to 300 frames and stops early once the saved player is destroyed.
		for (int i = 0; i < 300 && dead != null; i++) Run();
		Assert.True(dead == null, "the player is shot");
		Transform bones = GameObject.Find("kosc0").transform;
		Assert.InRange(bones.position.x, r.transform.position.x - 3, r.transform.position.x);
		Run(70);
		// Player is read afresh, so this is the new player, which must stand exactly at the
		// checkpoint seventy frames after the death.
		Assert.Equal(Organizer.SpawnPosition.position, Player.transform.position);
	}

	[Fact]
	public void FiguresInTheBackPatrolTheirBoundsAndTheLittleManTurnsAtTheWall()
	{
		LaunchPrototype();
		Transform n = GameObject.Find("EnemyN").transform, y = GameObject.Find("you2").transform, l = GameObject.Find("ludek").transform;
		// yMin, yMax and lMax start at 0 rather than at the start positions, so they can only move
		// away from 0. lRight starts at 1 and drops as ludek turns.
		float nMin = n.position.x, nMax = nMin, yMin = 0, yMax = 0, lMax = 0, lRight = 1;
		for (int i = 0; i < 600; i++)
		{
			Run();
			nMin = Mathf.Min(nMin, n.position.x); nMax = Mathf.Max(nMax, n.position.x);
			yMin = Mathf.Min(yMin, y.position.x); yMax = Mathf.Max(yMax, y.position.x);
			lMax = Mathf.Max(lMax, l.position.x); lRight = Mathf.Min(lRight, l.right.x);
		}
		EnemyN e = n.GetComponent<EnemyN>();
		// EnemyN may overshoot its XL and XR bounds by up to 0.06.
		Assert.InRange(nMin, e.XL - 0.06f, e.XL); Assert.InRange(nMax, e.XR, e.XR + 0.06f);
		Assert.InRange(yMin, -1.45f, -1.3f); Assert.InRange(yMax, 1.2f, 1.35f);
		Assert.True(lMax > 7.9f, "walked to " + lMax);
		// A unit right vector with x below 0.5 has turned more than 60 degrees away from pointing
		// along +x.
		Assert.True(lRight < 0.5f, "turned to " + lRight);
	}
}
