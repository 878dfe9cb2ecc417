// The start's blasts and missiles: the player's closing blast of a rocket ride (BombaMega), a frozen player's pound (bomba) and
// a revive's blast (bombPromieniowanie), and the helicopter's missiles (rakieta), built from the game's own classes as their
// prefabs hold them.
using UnityEngine;

public static partial class Scene
{
	/// <summary>The layer of the enemies' bodies, which the player's side rays pass and the blasts hit.</summary>
	public const int LayerEnemy = 16;

	/// <summary>
	/// The player's blasts: the rocket ride ends in BombaMega, a frozen player's pound leaves bomba instead of Org's BombaA, and a
	/// revive (KurtOdr) hits what stands where the player died with bombPromieniowanie.
	/// </summary>
	static void PlayerBlasts(You you)
	{
		you.bombaMega = Blast<BombaMega>();
		you.bomba2 = Blast<bomba>();
		you.BombPromi = Blast<bombPromieniowanie>();
	}

	/// <summary>A blast prefab (bomba, BombaMega, ...): its script on a still trigger sphere, off the player's rays.</summary>
	public static GameObject Blast<T>() where T : MonoBehaviour
	{
		GameObject b = Prefab(typeof(T).Name, typeof(T), typeof(SphereCollider), typeof(Rigidbody));
		b.GetComponent<SphereCollider>().isTrigger = true;
		b.GetComponent<Rigidbody>().isKinematic = true;
		b.layer = LayerNoRays;
		return Fill(b);
	}

	/// <summary>The helicopter's missiles: from its right barrel one flying right, from its left one flying left.</summary>
	static void Missiles()
	{
		helikopter h = Get<helikopter>("helikopter");
		h.rakietaR = Missile(false);
		h.raketaL = Missile(true);
	}

	/// <summary>The helicopter's missile (rakieta): a trigger sphere on a still body, flying along x to the right or, ifL, to the left.</summary>
	static GameObject Missile(bool left)
	{
		GameObject m = Prefab("rakieta", typeof(rakieta), typeof(SphereCollider), typeof(Rigidbody), typeof(ParticleSystem));
		rakieta r = m.GetComponent<rakieta>();
		r.ifL = left;
		r.speed = 3;
		r.kol = m.GetComponent<SphereCollider>();
		r.kol.radius = 0.1f;
		r.kol.isTrigger = true;
		m.GetComponent<Rigidbody>().isKinematic = true;
		r.partklMy = m.GetComponent<ParticleSystem>();
		m.layer = LayerEnemy;
		return Fill(m);
	}
}
