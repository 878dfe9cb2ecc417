// The pick-ups and hazards that no script of the game places, built as their prefabs would hold them and stood
// where the start puts them: the elixir (Halkowanie), the shrink pick-up (Pomniejszanie), the fat-suit walker (Grubas), the shrink
// laser (LaserZmniejsz) with its shot (PomniejszaczS) and the saw (Przecinak) in some of the furniture sets; the killing ball
// (kulkaZabi) in the older police officer's room; the seaweed (wodorost) and the boat (statek) in the pools.
using UnityEngine;

public static partial class Scene
{
	/// <summary>
	/// The pick-up of furniture set i, if it holds one (then true), in place of the piece at x: the second and third set of every
	/// five hold the elixir, the shrink pick-up, the fat-suit walker, the shrink laser (on the right wall) and the saw in turn (sets
	/// 1, 2, 6, 7, 11, 12, ...).
	/// </summary>
	static bool PickUpIn(GameObject set, int i, float x)
	{
		if (i % 5 != 1 && i % 5 != 2) return false;
		switch ((i / 5 * 2 + i % 5 - 1) % 5)
		{
			case 0: Stand(set, PickUp<Halkowanie>(), x, OnFloor); break;
			case 1: Stand(set, PickUp<Pomniejszanie>(), x, OnFloor); break;
			case 2: Stand(set, FatSuit(), x, OnFloor); break;
			case 3: Stand(set, ShrinkLaser(), 1.75f, OnFloor); break;
			default: Stand(set, Saw(), x, OnFloor); break;
		}
		return true;
	}

	/// <summary>Puts a prefab into another at a local place.</summary>
	static void Stand(GameObject parent, GameObject prefab, float x, float y)
	{
		prefab.transform.parent = parent.transform;
		prefab.transform.localPosition = new Vector3(x, y, 0);
	}

	/// <summary>
	/// A pick-up (Halkowanie, Pomniejszanie, PomniejszaczS, Grubas): its script on a trigger box on the coins' layer, which the
	/// player's side rays and the enemies' eyes pass.
	/// </summary>
	public static GameObject PickUp<T>(float size = 0.3f) where T : Component
	{
		GameObject p = Prefab(typeof(T).Name, typeof(BoxCollider), typeof(T));
		p.GetComponent<BoxCollider>().isTrigger = true;
		p.GetComponent<BoxCollider>().size = Vector3.one * size;
		p.layer = LayerCoins;
		return Fill(p);
	}

	/// <summary>The fat-suit walker (Grubas), walking between the room's walls.</summary>
	public static GameObject FatSuit()
	{
		GameObject w = PickUp<Grubas>();
		w.GetComponent<Grubas>().XL = -1.5f;
		w.GetComponent<Grubas>().XR = 1.5f;
		return w;
	}

	/// <summary>
	/// The shrink laser: the turret seen by the camera, its glow and beam sprites, the muzzle flash, its sound and the shrink shot
	/// it fires to its left (PomniejszaczS).
	/// </summary>
	public static GameObject ShrinkLaser()
	{
		GameObject laser = Prefab("LaserZmniejsz", typeof(MeshRenderer), typeof(LaserZmniejsz));
		LaserZmniejsz l = laser.GetComponent<LaserZmniejsz>();
		l.laserCelow = Inner(laser, "laserCelow").AddComponent<tk2dSprite>();
		l.GlowSzk1 = Inner(laser, "GlowSzk1").AddComponent<tk2dSprite>();
		l.GlowSzk2 = Inner(laser, "GlowSzk2").AddComponent<tk2dSprite>();
		l.AudioS = Inner(laser, "AudioS");
		l.AudioS.AddComponent<AudioSource>();
		l.laserPocz = Inner(laser, "laserPocz").transform;
		l.fire = Inner(laser, "fire", false);
		l.kula = PickUp<PomniejszaczS>(0.2f);
		return Fill(laser);
	}

	/// <summary>The spinning saw (Przecinak): a solid box on the enemies' layer, turning 90 degrees a second.</summary>
	public static GameObject Saw()
	{
		GameObject s = Prefab("przecinak", typeof(BoxCollider), typeof(Przecinak));
		s.GetComponent<BoxCollider>().size = Vector3.one * 0.3f;
		s.GetComponent<Przecinak>().rotSeed = 90;
		s.layer = LayerEnemy;
		return Fill(s);
	}

	/// <summary>The killing ball (kulkaZabi), the police officer's shot: a trigger sphere on the enemies' layer.</summary>
	public static GameObject KillerBall()
	{
		GameObject b = Prefab("kulkaZabi", typeof(SphereCollider), typeof(kulkaZabi));
		b.GetComponent<SphereCollider>().radius = 0.1f;
		b.GetComponent<SphereCollider>().isTrigger = true;
		b.layer = LayerEnemy;
		return Fill(b);
	}

	/// <summary>The seaweed (wodorost): a tall thin trigger on the enemies' layer that holds and shocks the swimmer.</summary>
	public static GameObject Seaweed()
	{
		GameObject w = Prefab("wodorost", typeof(BoxCollider), typeof(wodorost));
		w.GetComponent<BoxCollider>().size = new Vector3(0.1f, 0.5f, 0.3f);
		w.GetComponent<BoxCollider>().isTrigger = true;
		w.layer = LayerEnemy;
		return Fill(w);
	}

	/// <summary>The boat (statek): a trigger box on a still body, on the vehicles' layer, that takes the player aboard.</summary>
	public static GameObject Boat()
	{
		GameObject ship = Prefab("statek", typeof(Rigidbody), typeof(BoxCollider), typeof(statek));
		ship.GetComponent<Rigidbody>().isKinematic = true;
		ship.GetComponent<BoxCollider>().size = new Vector3(0.5f, 0.2f, 0.4f);
		ship.GetComponent<BoxCollider>().isTrigger = true;
		ship.layer = LayerVehicles;
		return Fill(ship);
	}
}
