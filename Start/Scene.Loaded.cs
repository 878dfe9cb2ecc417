// The prefabs the game loads from Resources by name, built from the game's own classes as the prefabs hold them and registered
// there: the casinos (Kasyno1-Kasyno15), the JetPuck room, the JetPuck and its fuel gauge, and the UFO room.
using System;
using UnityEngine;

public static partial class Scene
{
	/// <summary>Registers the loaded prefabs; the casino floors' fifteen casinos are one casino.</summary>
	static void Loaded()
	{
		GameObject casino = Casino();
		for (int i = 1; i <= 15; i++) Resources.Register("Kasyno" + i, casino);
		Resources.Register("JetPuck/JetRoom", JetRoom());
		Resources.Register("JetPuck/JetPuck", JetPack());
		Resources.Register("JetPuck/ProgressJet", Prefab("ProgressJet", typeof(UISlider)));
		Resources.Register("Ufo/UfoKont", UfoKont());
	}

	/// <summary>A part of a prefab with the given components.</summary>
	static GameObject PartWith(GameObject parent, string name, params Type[] components)
	{
		GameObject go = Part(parent, name, true);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>A trigger across the casino (3.8 wide) at the given height, off the rays.</summary>
	static GameObject Row(GameObject casino, string name, float y)
	{
		return Box(casino, name, new Vector3(0, y, 0), new Vector3(3.8f, 0.1f, 0.4f), LayerNoRays, true);
	}

	/// <summary>
	/// A casino as its prefab fills a house from the top: KasynoS; the entry that makes a ball of the player (wlacznikKulki); three
	/// rows of bulbs (zarowka) that the falling ball passes; the bumpers, the atom ball and the target walls it meets (CasinoPieces); the
	/// safe (sejf_kasyno) with three coins (moneta4) and its opening clip, whose events sound (Boom) and pay out (Otwarty2); and the
	/// exit under the target walls (WylacznikUlki).
	/// </summary>
	public static GameObject Casino()
	{
		GameObject c = Prefab("Kasyno", typeof(KasynoS));
		KasynoS casino = c.GetComponent<KasynoS>();
		CasinoPieces(c, casino);
		(casino.wlacznikKulki = Row(c, "wlacznikKulki", -0.3f).AddComponent<wlacznikKulki>()).KasynoSkr = casino;
		(casino.WylacznikKulki = Row(c, "WylacznikUlki", -1.3f).AddComponent<WylacznikUlki>()).KasynoSkr = casino;
		casino.Zarowki = new GameObject[3];
		for (int i = 0; i < casino.Zarowki.Length; i++)
		{
			GameObject b = casino.Zarowki[i] = Row(c, "zarowka" + i, -0.6f - 0.2f * i);
			zarowka bulb = b.AddComponent<zarowka>();
			bulb.KasynoSkr = casino;
			bulb.KasynoKont = c;
			bulb.Bulb = Part(b, "Bulb", true);
			bulb.Anim = Part(b, "Anim", false);
			bulb.AnimS = bulb.Anim.AddComponent<tk2dAnimatedSprite>();
			bulb.Saudio = new AudioSource[4];
			bulb.AudioPuhh = new AudioClip[3];
		}
		GameObject safe = Part(c, "sejf_kasyno", true);
		safe.transform.localPosition = new Vector3(1.2f, -1.1f, 0);
		Animation open = safe.AddComponent<Animation>();
		open.AddClip(Clip("sejfAnimm", 1f, "Boom", 0.1f, "Otwarty2", 0.5f), "sejfAnimm");
		open.AddClip(Clip("sejfReset", 1f), "sejfReset");
		sejf_kasyno sejf = safe.AddComponent<sejf_kasyno>();
		sejf.audioS = new AudioSource[4];
		sejf.Monetki = new GameObject[3];
		sejf.MonetkiSkr = new moneta4[3];
		for (int i = 0; i < 3; i++)
		{
			sejf.Monetki[i] = Part(safe, "moneta4_" + i, false);
			sejf.Monetki[i].layer = LayerCoins;
			sejf.MonetkiSkr[i] = sejf.Monetki[i].AddComponent<moneta4>();
		}
		casino.sejfKasyno = safe;
		return Fill(c);
	}

	/// <summary>The layer of the bumpers, off which the ball (kulka) is thrown twice as hard as off the target walls (debris layer).</summary>
	const int LayerBumpers = 31;
	/// <summary>The layer of the shots that break the casino's pieces at a touch (zarowka, kulSciana, KulkAtom): the atom ball's blast.</summary>
	public const int LayerShots = 21;

	/// <summary>
	/// The casino's pieces the ball meets: two bumpers (Guma) over the sides, with their capsule, light and shield; the atom ball
	/// (KulkAtom) in the middle, whose hit puts its blast (bombaAtom, on the shots' layer, so that it breaks the pieces in its reach); and
	/// the floor of two target walls (kulSciana, counted in IloscDoRozw) over the exit, each with its four looks (Rzeton1-4), glows, bulb
	/// and the text shown as it breaks.
	/// </summary>
	static void CasinoPieces(GameObject c, KasynoS casino)
	{
		casino.GumaObj = new GameObject[2];
		casino.GumaSkr = new Guma[2];
		casino.KulZeton = new GameObject[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject g = casino.GumaObj[i] = Mark(c, "Guma" + i, 2f * i - 1, -0.9f).gameObject;
			g.layer = LayerBumpers;
			Guma bumper = casino.GumaSkr[i] = g.AddComponent<Guma>();
			bumper.MyKol = g.AddComponent<CapsuleCollider>();
			bumper.MyKol.radius = 0.12f;
			bumper.MyKol.height = 0.2f;
			bumper.AudioS = new AudioSource[4];
			bumper.Swiatelko = Inner(g, "Swiatelko", false);
			bumper.Tarcza = Inner(g, "Tarcza").AddComponent<tk2dSprite>();
			bumper.Tarcza.scale = new Vector3(2, 2, 1);

			GameObject w = casino.KulZeton[i] = Box(c, "kulSciana" + i, new Vector3(1.9f * i - 0.95f, -1.15f, 0), new Vector3(1.8f, 0.2f, 0.4f),
				LayerDebris, false);
			kulSciana wall = w.AddComponent<kulSciana>();
			wall.KasynoSkr = casino;
			wall.Asource = new AudioSource[4];
			// Its Start shows the first look and hides the others.
			foreach (string n in new[] { "Glow", "GlowZar", "Zarowa", "Rzeton1", "Rzeton2", "Rzeton3", "Rzeton4", "text1" })
				typeof(kulSciana).GetField(n).SetValue(wall, Inner(w, n));
			wall.GlowS = wall.Glow.AddComponent<tk2dSprite>();
			wall.GlowZarS = wall.GlowZar.AddComponent<tk2dSprite>();
			wall.ZarowaS = wall.Zarowa.AddComponent<tk2dSprite>();
			wall.TextS = wall.text1.AddComponent<tk2dTextMesh>();
			wall.text1.AddComponent<Animation>();
		}
		casino.IloscDoRozw = casino.KulZeton.Length;
		GameObject a = Mark(c, "KulkAtom", 0, -0.5f).gameObject;
		a.layer = LayerNoRays;
		a.AddComponent<SphereCollider>().radius = 0.1f;
		KulkAtom atom = a.AddComponent<KulkAtom>();
		atom.AudioS = new AudioSource[4];
		atom.BombAtom = Blast<bombaAtom>();
		atom.BombAtom.layer = LayerShots;
		casino.Atom = new[] { a };
	}

	/// <summary>The JetPuck room (JetPuck/JetRoom): its pick-up on the floor.</summary>
	static GameObject JetRoom()
	{
		GameObject room = Prefab("JetRoom");
		Box(room, "pickJetPack", new Vector3(0, 0.35f - HouseLength, 0), Vector3.one * 0.3f, 0, true).AddComponent<pickJetPack>();
		return room;
	}

	/// <summary>
	/// The JetPuck (JetPuck/JetPuck): the flyer on the player's layer with its body, box, sound, figure, barrel, smoke and the shot that
	/// breaks tiles below.
	/// </summary>
	static GameObject JetPack()
	{
		GameObject jet = Prefab("JetPuck", typeof(Rigidbody), typeof(BoxCollider), typeof(AudioSource), typeof(JetPuck));
		jet.layer = LayerPlayer;
		jet.GetComponent<Rigidbody>().useGravity = false;
		jet.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
		jet.GetComponent<BoxCollider>().size = new Vector3(0.24f, 0.24f, 0.24f);
		JetPuck j = jet.GetComponent<JetPuck>();
		j.maska = (1 << LayerTiles) | (1 << 17);
		j.KontPlayer = PartWith(jet, "KontPlayer", typeof(Animation));
		j.KontPlayTr = j.KontPlayer.transform;
		j.Lufa = Part(jet, "Lufa", true).transform;
		j.Lufa.localPosition = new Vector3(0, -0.15f, 0);
		j.Dym = PartWith(jet, "Dym", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
		j.PocsikPref = Shot<PociskJuetPuck>(new Vector3(0.1f, 0.8f, 0.1f));
		return Fill(jet);
	}

	/// <summary>A shot (its script named so) on a trigger box of the given size on a still body.</summary>
	static GameObject Shot<T>(Vector3 size) where T : MonoBehaviour
	{
		GameObject shot = Prefab(typeof(T).Name, typeof(BoxCollider), typeof(T), typeof(Rigidbody));
		shot.GetComponent<BoxCollider>().size = size;
		shot.GetComponent<BoxCollider>().isTrigger = true;
		shot.GetComponent<Rigidbody>().isKinematic = true;
		return Fill(shot);
	}

	/// <summary>
	/// The UFO room (Ufo/UfoKont): the bed (LozkoUfo) whose clip UfoBudzi wakes the UFO, lights the catcher's beam, takes the figure in
	/// and ends; the sensor that wakes it near the floor; the catcher (Lapacz) with its figure; the flying saucer (ufoMobileKont, a still
	/// body that eats the tiles it meets) with its figure and its cannon (dzialkoTest) and shot (PociskUfo).
	/// </summary>
	static GameObject UfoKont()
	{
		GameObject kont = Prefab("UfoKont");
		GameObject bed = PartWith(kont, "Lozko", typeof(LozkoUfo), typeof(Animation), typeof(AudioSource));
		LozkoUfo l = bed.GetComponent<LozkoUfo>();
		bed.GetComponent<Animation>().clip = Clip("UfoBudzi", 6f, "SOundIn", 0.1f, "SoundLoop", 1f, "SoundLight", 1.5f, "Soundtake", 2f,
			"UfokWciagniety", 2.5f, "SoundMowi", 3f, "Koniec", 6f);
		bed.GetComponent<Animation>().playAutomatically = false;
		l.ufoKontener = kont;
		l.Ufok = Part(bed, "Ufok", true);
		l.ufoKol = Part(bed, "ufoKol", true);
		l.Ufo = Part(bed, "Ufo", true).transform;
		l.Ufo.localPosition = new Vector3(0, -0.4f, 0);
		l.Glow = Part(bed, "Glow", true);
		Box(kont, "wykryj", new Vector3(0.8f, -1.1f, 0), Vector3.one * 0.5f, 0, true).AddComponent<wykryjPlyUfo>().SkrUfo = l;
		l.Lapacz = Box(kont, "Lapacz", new Vector3(0, -1.1f, 0), new Vector3(3.8f, 0.8f, 0.4f), 0, true);
		Lapacz catcher = l.Lapacz.AddComponent<Lapacz>();
		catcher.LozkoUfoSkr = l;
		catcher.Ludek = Part(l.Lapacz, "Ludek", false);
		l.Lapacz.SetActive(false);
		l.UfoMobile = Box(kont, "UfoMobile", Vector3.zero, Vector3.one * 0.5f, LayerVehicles, true);
		l.UfoMobile.AddComponent<Rigidbody>().isKinematic = true;
		ufoMobileKont m = l.UfoMobile.AddComponent<ufoMobileKont>();
		m.LozkoUfoSkr = l;
		m.Glow = Part(l.UfoMobile, "GlowM", true);
		m.Ludek = Part(l.UfoMobile, "LudekM", true);
		m.DzilkoObj = PartWith(l.UfoMobile, "Dzialko", typeof(dzialkoTest));
		dzialkoTest d = m.Skryptt = m.DzilkoObj.GetComponent<dzialkoTest>();
		d.ufoSkr = m;
		d.Lufa = Part(m.DzilkoObj, "Lufa", true).transform;
		d.LudaCel = Part(d.Lufa.gameObject, "LudaCel", true).transform;
		d.LudaCel.localPosition = new Vector3(0.2f, 0, 0);
		d.Kont = Part(l.UfoMobile, "Strzaly", true).transform;
		d.FireG = Part(m.DzilkoObj, "FireG", true);
		d.Pocisk = Shot<PociskUfo>(Vector3.one * 0.1f);
		l.UfoMobile.SetActive(false);
		return Fill(kont);
	}
}
