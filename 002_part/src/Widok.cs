/*
 * Keeps up to five enemies that have entered this trigger and aims GunHolder at the one nearest
 * Player. When there is no target it aims at celEmpty. Enter and exit events fill and clear slots
 * in wrogowie and choose the target again. Every frame, Update turns the gun toward whichever
 * target is current. The search uses odl (best distance) and odlId (best slot); 1000000 and 100
 * mean "no candidate yet", and both are put back after each search.
 */
using UnityEngine;

[System.Serializable]
public class Widok : MonoBehaviour {

	public Transform[] wrogowie;
	public float       odl;
	public int         odlId;
	public Transform   target;
	public Transform   Player;
	public Transform   GunHolder;
	public Transform   celEmpty;
	public Transform   celForCel;


	/// <summary>
	/// Sets the sentinels: odl is larger than any real distance, so the first enemy always beats
	/// it, and odlId 100 is outside slots 0..4.
	/// </summary>
	public Widok()
	{
		 odl   = 1000000;
		 odlId = 100;
	}

	public virtual void Start() {
	}

	public virtual void Update() {
		if (target == null) {
			celForCel = celEmpty;
		} else {
			celForCel = target;
		}
		// The vector points from the target to the gun. Setting z to 0 keeps the aim in the XY
		// plane.
		Vector3 kierunek = GunHolder.position - celForCel.position;
		kierunek.z = 0;
		// The z axis is passed as "up", so the gun turns only about z.
		Quaternion obrot = Quaternion.LookRotation(kierunek,
			                         new Vector3(0F, 0F, 1F));
		// Unity's Slerp clamps t to 1. At 60 fps, t = 0.0167 * 70 ≈ 1.17, so the gun snaps to the
		// aim almost at once.
		GunHolder.rotation = Quaternion.Slerp(GunHolder.rotation, obrot, Time.deltaTime * 70F);
	}

	public virtual void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "Enemy") {
			int  i;
			// The enemy goes into the first empty slot among indices 0..4, so wrogowie needs at
			// least five entries. If all five are full, the enemy is not stored.
			for (i                                      = 0; i <= 4; i++) {
				if (wrogowie[i] == null) {
					wrogowie[i] = other.gameObject.transform;
					break;
				}
			}
			for (i = 0; i <= 4; i++) {
				if (wrogowie[i] != null) {
					float dystans = Vector3.Distance(wrogowie[i].position, Player.position);

					// A strict "less than" keeps the earlier slot when two distances are equal.
					if (odl <= dystans) {
					} else {
						odl   = dystans;
						odlId = i;
					}
				}
			}
			// Resetting here lets the next scan, including the one in OnTriggerExit, start from
			// the sentinel.
			odl = 1000000;

			if (odlId != 100){
				target   = wrogowie[odlId] as Transform;
			} else {
				target   = null;
			}
			odlId    = 100;
		}
	}

	public virtual void OnTriggerExit(Collider other) {
		if (other.gameObject.tag == "Enemy") {
			float  ileWolnych;
			ileWolnych = 0F;
			int    i;
			for (i                                      = 0; i <= 4; i++) {
				if (wrogowie[i] == other.gameObject.transform) {
					wrogowie[i] = null;
					break;
				}
			}
			for (i = 0; i <= 4; i++) {
				if (wrogowie[i] == null) {
					ileWolnych = ileWolnych + 1;
				}
			}

			// The target is cleared when all five slots are empty, and moves to the nearest
			// remaining enemy when the current target leaves.
			if (ileWolnych == 5) {
				target = null;
			} else if (target == other.gameObject.transform) {
				for (i = 0; i <= 4; i++) {
					if (wrogowie[i] != null && Vector3.Distance(wrogowie[i].position, Player.position) < odl) {
						odl   = Vector3.Distance(wrogowie[i].position, Player.position);
						odlId = i;
					}
				}
				target = (odlId != 100) ? wrogowie[odlId] : null;
				odl    = 1000000;
				odlId  = 100;
			}
		}
	}

}
