// The houses' rooms and what they hold, built from the game's own classes as their prefabs would hold them:
// the furniture sets a furniture room puts in (Org.MebleZest1) with the older grandma in some, the metal sets with their bombs
// (Org.MetaloweZest), Homer's set (Org.HomerZest), the moving laser (Org.laserPoz), and in each house the police, the grandma,
// the fridges, the laser room's turrets with its TV and gas bottle, the giant room's box and the older police officer.
using System;
using UnityEngine;

public static partial class Scene
{
	/// <summary>The layer of the sensors the player sets off.</summary>
	const int LayerStandSensor = 30;
	/// <summary>The height at which a piece 0.3 high stands on its house's floor (the floor's top at 0.2 - HouseLength).</summary>
	const float OnFloor = 0.35f - HouseLength;

	/// <summary>The furniture a furniture set takes its pieces from, in turn: name (the piece's tuning), debris set (Org.skrCos), coins.</summary>
	static readonly (string name, int skr, int coins)[] furniture =
	{
		("CC_Stolek", 7, 1), ("KrowkaBanka", 5, 1), ("CC_TV1", 4, 1), ("Krzeslo", 7, 1), ("CC_Sejf", 8, 6), ("CC_gaz", 2, 1),
		("CC_duzaSzafka", 0, 3), ("CC_MalaSfka", 5, 1), ("CC_pralka", 6, 1), ("Fotel", 1, 1),
	};

	/// <summary>The rooms: the prefabs Org places in the houses, then each house's own rooms.</summary>
	static void Rooms()
	{
		Org org = Get<Org>("Org");
		org.MebleZest1 = new GameObject[40];
		for (int i = 0; i < org.MebleZest1.Length; i++) org.MebleZest1[i] = FurnitureSet(i);
		org.MetaloweZest = new GameObject[20];
		GameObject blast = Blast<bomba>();
		for (int i = 0; i < org.MetaloweZest.Length; i++) org.MetaloweZest[i] = MetalSet(i, blast);
		org.HomerZest = HomerSet();
		org.laserPoz = LaserSet();
		foreach (GameObject h in org.DomyZestaw1) HouseRooms(h.GetComponent<dom>());
	}

	/// <summary>
	/// A house's rooms: a police officer and a grandma walking its floor, two fridges, the laser room's two turrets on the
	/// walls with a TV and a gas bottle on the floor, the giant room's box and the older police officer (the room dom.Reset puts
	/// at a random place, PolStrzObj) with the killing ball behind him.
	/// </summary>
	static void HouseRooms(dom d)
	{
		d.Polic = new[] { Police(d.PolicjaObj, -0.8f, false) };
		d.Babcia = new[] { Grandma(d.BBabciaObj, 0.8f, false) };
		d.ObjCosLod = new[] { Fridge(d.LodowkaObj, -1), Fridge(d.LodowkaObj, 1) };
		Turret<LaserStr>(d.LaserObj, 1);
		Turret<LaserStrL>(d.LaserObj, -1);
		Cos tv = OldPiece(d.LaserObj, "Tv", -0.6f, "skrCos_Kosz"), gas = OldPiece(d.LaserObj, "Gaz", 0.6f, "skrCos_Gaz");
		tv.ifTv = gas.ifGaz = true;
		d.ObjLaser = new[] { tv.gameObject, gas.gameObject };
		d.HalkSkr = OldPiece(d.HalkObj, "HalkSkrzynia", 0, "skrCos_DSzka");
		d.HalkSkr.ifLodowka = true;
		d.HalkSkr.boomLod = Wave<boomHalk>();
		// The first blast that touches the box breaks it.
		d.HalkSkr.liczbaKolWytrzym = 0;
		OldPolice(d.PolStrzObj);
		Stand(d.PolStrzObj, KillerBall(), 0.4f, OnFloor);
	}

	/// <summary>
	/// A piece of furniture as its set holds it: on a body that stays in the picture's plane, a box, its sprite and renderer, the
	/// crack effect b (hidden), on the furniture layer.
	/// </summary>
	static T Piece<T>(GameObject set, string name, float x) where T : Component
	{
		GameObject p = Inner(set, name);
		p.transform.localPosition = new Vector3(x, OnFloor, 0);
		p.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		p.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
		p.AddComponent<MeshRenderer>();
		tk2dSprite sprite = p.AddComponent<tk2dSprite>();
		T piece = p.AddComponent<T>();
		typeof(T).GetField("b")?.SetValue(piece, Inner(p, "b"));
		typeof(T).GetField("tk")?.SetValue(piece, sprite);
		p.layer = LayerDebris;
		return piece;
	}

	/// <summary>
	/// Furniture set i: four pieces across the floor, taken in turn from the furniture list, each with its debris set and coins;
	/// the TV and the gas bottle blast, the washing machine throws its parts, the armchair takes harder knocks, the safe bursts into
	/// its six coins and crushes what it lands on (its b); every fifth set holds the older grandma on the right instead, and some a
	/// pick-up in place of the second piece (PickUpIn).
	/// </summary>
	static GameObject FurnitureSet(int i)
	{
		GameObject set = Prefab("MebleZest" + i);
		if (i % 5 == 4)
		{
			OldGrandma(set, 1.3f);
			return Fill(set);
		}
		float[] xs = { -1.3f, -0.45f, 0.45f, 1.3f };
		for (int k = 0; k < xs.Length; k++)
		{
			if (k == 1 && PickUpIn(set, i, xs[k])) continue;
			var (name, skrId, coins) = furniture[(i + 3 * k) % furniture.Length];
			MonoBehaviour p = name == "KrowkaBanka" ? Piece<KrowkaBanka>(set, name, xs[k]) : (MonoBehaviour)Piece<Cos_new>(set, name, xs[k]);
			p.GetType().GetField("skrId").SetValue(p, skrId);
			p.GetType().GetField("iloscMonet").SetValue(p, (float)coins);
			if (name == "Fotel") ((Cos_new)p).SilaWytrzymImpaktu = 2;
			if (p is Cos_new c) { c.ifTv = name == "CC_TV1"; c.ifGaz = name == "CC_gaz"; c.ifPralka = name == "CC_pralka"; }
			if (name == "CC_Sejf") Weight(p.gameObject);
		}
		return Fill(set);
	}

	/// <summary>
	/// The safe's weight: a bigger box, and as its crack (b) its under side, which a soft landing shows a moment, crushing the
	/// furniture below and breaking the floor it reaches.
	/// </summary>
	static void Weight(GameObject safe)
	{
		safe.GetComponent<BoxCollider>().size = new Vector3(0.4f, 0.4f, 0.4f);
		GameObject under = safe.GetComponent<Cos_new>().b;
		BoxCollider box = under.AddComponent<BoxCollider>();
		box.size = new Vector3(0.4f, 0.6f, 0.4f);
		box.isTrigger = true;
		under.AddComponent<b>().matka = safe;
		under.layer = LayerNoRays;
	}

	/// <summary>
	/// Metal set i: two metal bombs on the floor, each a piece of metal furniture with its smoke (Dym, hidden until it hisses) and
	/// the blast it leaves.
	/// </summary>
	static GameObject MetalSet(int i, GameObject blast)
	{
		GameObject set = Prefab("MetaloweZest" + i);
		foreach (float x in new[] { -0.9f + 0.1f * (i % 4), 1.1f - 0.1f * (i % 3) })
		{
			bombaMetal m = Piece<bombaMetal>(set, "BombaMetal", x);
			m.Dym = Inner(m.gameObject, "Dym", false);
			m.BombaMet = blast;
		}
		return Fill(set);
	}

	/// <summary>A wave (boomHalk, boomCold) as the broken box or fridge drops it: a small trigger that grows to twice its size.</summary>
	public static GameObject Wave<T>() where T : Component
	{
		GameObject w = Prefab(typeof(T).Name, typeof(T), typeof(BoxCollider));
		w.GetComponent<BoxCollider>().isTrigger = true;
		w.transform.localScale = Vector3.one * 0.2f;
		return Fill(w);
	}

	/// <summary>
	/// An old-style piece (Cos) standing in a house's room: its coin bursts, debris set, blast hitbox and sound sources are the
	/// scene's.
	/// </summary>
	static Cos OldPiece(GameObject room, string name, float x, string debris)
	{
		Cos c = Piece<Cos>(room, name, x);
		Org org = Get<Org>("Org");
		c.monKont = org.MonKont1;
		c.monKont3 = org.MonKont3;
		c.skr = Obj(debris);
		c.bombCos = Obj("BombCos");
		c.bombCosS = Get<bombCos>("BombCos");
		c.ASource1 = Obj("ASource1"); c.ASource2 = Obj("ASource4"); c.ASource3 = Obj("ASource5_bonusy");
		return c;
	}

	/// <summary>A fridge (Cos) that drops the ice wave (boomCold) when it breaks.</summary>
	static GameObject Fridge(GameObject room, float x)
	{
		Cos c = OldPiece(room, "Lodowka", x, "skrCos_Lod");
		c.ifLodowka = true;
		c.boomLod = Wave<boomCold>();
		return c.gameObject;
	}

	/// <summary>A part at its parent's place (one made under a placed object would keep its own place, the origin, instead).</summary>
	static GameObject Inner(GameObject parent, string name, bool active = true)
	{
		GameObject go = Part(parent, name, active);
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	/// <summary>A part: a trigger box at a local position on a layer, shown or hidden.</summary>
	static GameObject Sensor(GameObject parent, string name, Vector3 at, Vector3 size, int layer, bool active = true)
	{
		GameObject go = Box(parent, name, at, size, layer, true);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// A police officer (Pol) walking between the room's walls: a trigger body on the enemies' layer that the blasts reach, his hits
	/// shown by the interface's combo popups; his head dies to a pound, his sensor in front of him (on his left until he turns),
	/// which the standing player sets off, starts his strike (zabijak).
	/// </summary>
	static GameObject Police(GameObject room, float x, bool right)
	{
		GameObject p = Sensor(room, "Pol", new Vector3(x, OnFloor, 0), new Vector3(0.2f, 0.3f, 0.3f), LayerEnemy);
		Pol pol = p.AddComponent<Pol>();
		pol.xL = -1.5f; pol.xR = 1.5f; pol.ideWprawo = right;
		pol.HitBonus = new[] { Obj("HitCombo0"), Obj("HitCombo1"), Obj("HitCombo2") };
		(pol.AudioS, pol.Anim, pol.glowa) = Walker(p);
		pol.animKont = pol.Anim.transform;
		pol.glowa.AddComponent<glowPoli>().matka = pol;
		pol.zabijak = Sensor(p, "zabijak", Vector3.zero, new Vector3(0.6f, 0.3f, 0.3f), LayerEnemy, false);
		pol.zabijak.AddComponent<zabijak>().matka = p;
		GameObject eyes = Sensor(p, "czujnik", new Vector3(-0.2f, 0, 0), new Vector3(0.2f, 0.3f, 0.3f), LayerStandSensor);
		eyes.AddComponent<czujPolic>().matka = p;
		pol.czujnik = eyes.transform;
		return p;
	}

	/// <summary>A walker's sound source, its animated figure (animKont) and its head (glowa), which a pound hits.</summary>
	static (GameObject, Animation, GameObject) Walker(GameObject w)
	{
		GameObject sound = Inner(w, "AudioS");
		sound.AddComponent<AudioSource>();
		Animation anim = Inner(w, "animKont").AddComponent<Animation>();
		return (sound, anim, Sensor(w, "glowa", new Vector3(0, 0.2f, 0), new Vector3(0.2f, 0.1f, 0.3f), LayerEnemy));
	}

	/// <summary>The newer grandma (BabciaN) walking between the room's walls: her eyes start her strike (zabijakBaba), her head dies to a pound.</summary>
	static GameObject Grandma(GameObject room, float x, bool right)
	{
		GameObject g = Inner(room, "BabciaN");
		g.transform.localPosition = new Vector3(x, OnFloor, 0);
		BabciaN b = g.AddComponent<BabciaN>();
		b.xL = -1.5f; b.xR = 1.5f; b.ideWprawo = right;
		(b.SourceA, b.Anim, b.glowa) = Walker(g);
		b.animKont = b.Anim.transform;
		b.glowa.AddComponent<glowaBabCzujka>().matka = b;
		b.Glowa = b.glowa.transform;
		b.zabijak = Sensor(g, "zabijak", Vector3.zero, new Vector3(0.8f, 0.3f, 0.3f), LayerEnemy, false);
		b.zabijak.AddComponent<zabijakBaba>();
		b.czujnikObj = Sensor(g, "czujnik", Vector3.zero, new Vector3(0.2f, 0.3f, 0.3f), LayerEnemy);
		b.czujnikObj.AddComponent<czujnikOczyBabci>().skr = b;
		b.czujnik = b.czujnikObj.transform;
		return g;
	}

	/// <summary>
	/// A figure on a falling body seen by the camera, on the enemies' layer, with its animated container (Animation) and the
	/// script that drives it.
	/// </summary>
	static GameObject Figure(GameObject parent, string name, float x, Type script)
	{
		GameObject f = Inner(parent, name);
		f.transform.localPosition = new Vector3(x, OnFloor, 0);
		f.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		f.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.3f, 0.3f);
		f.AddComponent<MeshRenderer>();
		f.AddComponent(script);
		f.layer = LayerEnemy;
		return f;
	}

	/// <summary>
	/// The older grandma (babcia) of a furniture set: her side sensors (cL, cP) turn her, her eyes (czuj3B) see the player ahead of
	/// her; she walks (Bidzie) and strikes (BHit), whose event Pizgnij (animBab) shows her strike (zabijaczka, zabijakBaba) a moment,
	/// as far as she sees on either side.
	/// </summary>
	static void OldGrandma(GameObject set, float x)
	{
		babcia b = Figure(set, "babcia", x, typeof(babcia)).GetComponent<babcia>();
		b.audioS = Inner(b.gameObject, "audioS");
		b.audioS.AddComponent<AudioSource>();
		b.Anim = Inner(b.gameObject, "Kont").AddComponent<Animation>();
		b.Anim.AddClip(Clip("Bidzie", 1f), "Bidzie");
		b.Anim.AddClip(Clip("BHit", 1f, "Pizgnij", 0.5f), "BHit");
		b.Anim.gameObject.AddComponent<animBab>().skr = b;
		b.Kont = b.Anim.transform;
		b.zabijaczka = Sensor(b.gameObject, "zabijaczka", Vector3.zero, new Vector3(1.5f, 0.2f, 0.3f), LayerEnemy, false);
		b.zabijaczka.AddComponent<zabijakBaba>();
		b.czujka = Sensor(b.gameObject, "cL", new Vector3(0.15f, 0, 0), new Vector3(0.05f, 0.2f, 0.3f), LayerEnemy);
		b.czujka2 = Sensor(b.gameObject, "cP", new Vector3(-0.15f, 0, 0), new Vector3(0.05f, 0.2f, 0.3f), LayerEnemy);
		b.czujka.AddComponent<czujka>().skrypt = b.czujka2.AddComponent<czujka>().skrypt = b;
		b.czujka3 = Sensor(b.gameObject, "oczy", new Vector3(-0.5f, 0, 0), new Vector3(0.5f, 0.2f, 0.3f), LayerEnemy);
		b.czujka3.AddComponent<czuj3B>().skr = b;
	}

	/// <summary>
	/// The older police officer (EnemyNew): his eyes (oczyPol) ahead of him on the left, his figure (kontAnim) with KontPol, which
	/// turns it to his way and picks its animation, and his baton (palka), whose strike in the clip PolHit shows his killer
	/// (zabijak) a moment; his coin bursts are the scene's.
	/// </summary>
	static void OldPolice(GameObject room)
	{
		GameObject p = Figure(room, "EnemyNew", 0, typeof(EnemyNew));
		EnemyNew e = p.GetComponent<EnemyNew>();
		e.monKont = Get<Org>("Org").MonKont1;
		e.kontAnim = Inner(p, "kontAnim");
		KontPol k = e.kontAnim.AddComponent<KontPol>();
		k.EnemyS = e;
		k.Anim = e.kontAnim.AddComponent<Animation>();
		k.Anim.AddClip(Clip("PolHit", 0.5f, "Udezenie", 0.3f), "PolHit");
		e.kontAnim.AddComponent<palka>().Skr = e;
		e.oczy = Sensor(p, "oczy", new Vector3(-0.4f, 0, 0), new Vector3(0.4f, 0.2f, 0.3f), LayerEnemy);
		e.oczy.AddComponent<oczyPol>().skr = e;
		e.zabijak = Sensor(p, "zabijak", Vector3.zero, new Vector3(0.4f, 0.3f, 0.3f), LayerEnemy, false);
		e.zabijak.AddComponent<zabijak>().matka = p;
	}

	/// <summary>
	/// Homer's set (Org.HomerZest), which dom.Reset puts in a house: Homer on a falling body, his eyes (czujnik) across the room, his
	/// animations whose events (HomerAnim) look for a TV, grab and throw it; the TV on his right (a breakable Cos_new that kills in
	/// flight, wLocieKill) and its remote on a shelf on his left (homerSkr), over the player's head, whose beam down to the TV shocks
	/// (promPilot) from the end of the remote's own clip (its event Wlacz) on.
	/// </summary>
	static GameObject HomerSet()
	{
		GameObject set = Prefab("HomerZest");
		GameObject h = Figure(set, "Homer", 0, typeof(Homer));
		h.GetComponent<BoxCollider>().size = new Vector3(0.2f, 0.19f, 0.3f);
		Homer homer = h.GetComponent<Homer>();
		homer.Kont = Inner(h, "Kont").transform;
		homer.KontAnim = Inner(homer.Kont.gameObject, "KontAnim");
		homer.KontAnim.AddComponent<HomerAnim>().homer = h;
		Animation anim = homer.KontAnim.AddComponent<Animation>();
		anim.AddClip(Clip("Idzie", 1f, "Sprawdzaj", 0.5f), "Idzie");
		anim.AddClip(Clip("Rzuca", 1f, "Chwytam", 0.3f, "Rzucam", 0.6f, "Koniec", 0.9f), "Rzuca");
		homer.HoldRZut = Inner(h, "HoldRZut").transform;
		homer.HoldRZut.localPosition = new Vector3(0, 0.15f, 0);
		homer.czujnik = Sensor(h, "czujnik", Vector3.zero, new Vector3(5, 0.3f, 0.3f), LayerEnemy);
		homer.czujnik.AddComponent<czujnik>().skr = homer;
		homer.czujnikTv = Sensor(h, "czujnikTv", Vector3.zero, new Vector3(1, 0.3f, 0.3f), LayerEnemy);
		homer.czujnikTv.AddComponent<czujnikTv>().Homer = h;

		Cos_new tv = Piece<Cos_new>(set, "Tv", 0.6f);
		tv.GetComponent<BoxCollider>().size = new Vector3(0.15f, 0.15f, 0.15f);
		tv.ifTvKill = true;
		tv.gameObject.AddComponent<wLocieKill>().enabled = false;
		tv.tag = "Tv";
		GameObject remote = Box(set, "pilot", new Vector3(-0.6f, OnFloor + 0.3f, 0), Vector3.one * 0.1f, 0, true);
		homerSkr r = remote.AddComponent<homerSkr>();
		r.Tv = tv.gameObject; r.TvTrans = tv.transform; r.pilot = remote.transform;
		r.Promien = Sensor(remote, "Promien", Vector3.zero, new Vector3(0.05f, 0.5f, 0.3f), LayerEnemy, false);
		r.Promien.GetComponent<BoxCollider>().center = new Vector3(0, 0.25f, 0);
		r.Promien.AddComponent<promPilot>();
		r.PromTramns = r.Promien.transform;
		remote.AddComponent<Animation>().clip = Clip("pilot", 1f, "Wlacz", 1f);
		return Fill(set);
	}

	/// <summary>The moving laser (Org.laserPoz): ObslLasera drives its blinking beam (LaserPion) and its robot, first to the right.</summary>
	static GameObject LaserSet()
	{
		GameObject set = Prefab("laserPoz", typeof(ObslLasera));
		ObslLasera o = set.GetComponent<ObslLasera>();
		o.wPrawo = true;
		GameObject beam = Sensor(set, "LaserPion", new Vector3(1.2f, -0.7f, 0), new Vector3(0.05f, 1.4f, 0.3f), LayerEnemy);
		LaserPion l = beam.AddComponent<LaserPion>();
		l.obsLas = o;
		l.zolty = Inner(beam, "zolty");
		o.trans = beam.transform;
		o.robot = Inner(set, "robot").transform;
		o.robot.localPosition = new Vector3(1.2f, -0.1f, 0);
		return Fill(set);
	}

	/// <summary>A laser turret on a wall of the laser room: seen by the camera, it aims its barrel (LaserTlow) through a helper (Pusty).</summary>
	static void Turret<T>(GameObject room, float side) where T : Component
	{
		GameObject t = Inner(room, typeof(T).Name);
		t.transform.localPosition = new Vector3(side, OnFloor + 0.6f, 0);
		t.AddComponent<MeshRenderer>();
		T laser = t.AddComponent<T>();
		typeof(T).GetField("Pusty").SetValue(laser, Inner(t, "Pusty").transform);
		typeof(T).GetField("LaserTlow").SetValue(laser, Inner(t, "LaserTlow").transform);
	}
}
