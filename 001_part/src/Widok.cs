using UnityEngine;

[System.Serializable]
public class Widok : MonoBehaviour {
    /// <summary>
    /// Holds up to five tracked enemies. The loops only use indices 0 to 4, so the array must have
    /// at least five elements.
    /// </summary>
    public Transform[] wrogowie;
    /// <summary>
    /// Starts at 1000000 as the "nothing closer yet" distance. OnTriggerEnter resets it after each
    /// search.
    /// </summary>
    public float odl = 1000000f;
    /// <summary>
    /// 100 means no enemy was found. It is reset after every search, so each entry starts a fresh
    /// scan.
    /// </summary>
    public int odlId = 100;
    public Transform target;
    public Transform Player;
    public Transform GunHolder;
    public Transform celEmpty;
    public Transform celForCel;

    /// <summary>
    /// Definiuje domyślne stany początkowe.
    /// </summary>
    virtual public void Start () {
		
	}

/// <summary>
/// Ustawia cel i obrót broni w zależności od istnienia celu.
/// </summary>
virtual public void Update () {

    if (target == null)
    {
        celForCel = celEmpty;
    }
    else
    {
        celForCel = target;
    }

    // Vector from the target to the gun holder. Zeroing z keeps the aim in the XY plane.
    Vector3 targetDir = GunHolder.position - celForCel.position;
     targetDir.z = 0;

     // +Z is the up axis, so the holder turns only around Z.
     Quaternion rotat = Quaternion.LookRotation(targetDir, new Vector3(0,0,1));
     // Slerp clamps t to 1. At 60 fps t is 70/60 ≈ 1.17, so the gun snaps straight to the target.
     // At 140 fps t is 0.5, so it turns halfway each frame.
     GunHolder.rotation = Quaternion.Slerp(GunHolder.rotation, rotat, Time.deltaTime * 70f);
    }

    /// <summary>
    /// Szuka, i definiuje najbliższego wroga, ustawia go jako cel, lokalizuje je tablicą.
    /// </summary>
    virtual public void OnTriggerEnter (Collider other) {
        if (other.gameObject.tag == "Enemy")
        {
           // If all five slots are full, the new enemy is not stored, but the nearest-enemy search
           // below still runs.
           for (int i = 0; i <= 4; i++)
            {
                if (wrogowie[i] == null)
                {
                    wrogowie[i] = other.gameObject.transform;
                    break;
                }
            }
            for (int i = 0; i <= 4; i++)
            {
                if (wrogowie[i] != null)
                {
                    // Distance is measured from Player, not from the gun holder.
                    float dys = Vector3.Distance(wrogowie[i].position, Player.position);
                    if (odl > dys)
                    {
                        odl = dys;
                        odlId = i;
                    }
                }
               
            }


            odl = 1000000;
            if (odlId != 100)
            {
                target = wrogowie[odlId];
            }
            else
            {
            target = null;
            }
            odlId = 100;
        }
    }

    /// <summary>
    /// Sprawdza na tablicy porzucone już cele. Gdy zostaną, tylko, lub / oraz, ustawiony jest cel, oraz wroga wyłączą się kolider i destruct, to ustawia cel na puste (gdy wychodzisz z colliderem) itd.
    /// </summary>
    virtual public void OnTriggerExit (Collider other) {
        int il = 0;
        if (other.gameObject.tag == "Enemy")
        {
            for (int i = 0; i <= 4; i++)
            {
                // Clears only the first slot holding the leaving enemy.
                if(wrogowie[i] == other.gameObject.transform)
                {
                    wrogowie[i] = null;
                    break;
                }
            }
            for (int i = 0; i <= 4; i++)
            {
                if (wrogowie[i] == null)
                {
                    il++;
                }
            }
            // The target is cleared when all five slots are empty, and moves to the nearest
            // remaining enemy when the current target leaves.
            if (il == 5)
            {
                target = null;
            }
            else if (target == other.gameObject.transform)
            {
                for (int i = 0; i <= 4; i++)
                {
                    if (wrogowie[i] != null)
                    {
                        float dys = Vector3.Distance(wrogowie[i].position, Player.position);
                        if (odl > dys)
                        {
                            odl = dys;
                            odlId = i;
                        }
                    }
                }
                target = odlId != 100 ? wrogowie[odlId] : null;
                odl = 1000000;
                odlId = 100;
            }
        }
    }
}
