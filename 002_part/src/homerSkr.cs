/*
 * Runs an enemy that, while wlacz is set, stretches a beam object from the TV to its remote and
 * shows a glow. Update recomputes the beam each frame. It destroys itself through Dostalem when it
 * is more than 0.8 above the player, when the TV is gone while the beam is on, after liczbKol
 * collisions, or on trigger contact from layer 13 or 19.
 */
using UnityEngine;

public class homerSkr : MonoBehaviour {
    public GameObject Tv;
    public Transform TvTrans;
    public GameObject Promien;
    public Transform PromienTr;
    public Transform PromTramns;
    public Transform pilot;
    public float dyst;
    public int liczbKol=3;
    public bool wlacz;
    public GameObject blask;
    public AudioClip KillSound;
    public GameObject Partikle;
    public Transform trans;

    public virtual void Start () {
        trans = gameObject.transform;
        PromienTr = Promien.transform;
	}
	
	public virtual void Update () {
        ObliczProm();
	}

    public virtual void ObliczProm()
    {
        var g = true;
        if (Org.PozYou.y + 0.8f < trans.position.y)
            Dostalem();

        if (wlacz == g)
            if (Tv != null)
            {
                if (blask.activeSelf != true)
                    Promien.SetActive(true);

                if (blask.activeSelf != true)
                    blask.SetActive(true);

                // Beam length is twice the TV-to-remote distance; a distance of 1.5 gives a y
                // scale of 3.
                dyst = Vector3.Distance(TvTrans.position, pilot.position);
                PromTramns.localScale = new Vector3(1,(dyst)*2,1);
                Vector3 a;
                // The beam is aimed along the normalized direction from the TV to the remote.
                a = (pilot.position - TvTrans.position);
                a = (a.normalized);
                a.z = 360;
                PromTramns.rotation = Quaternion.LookRotation(a, new Vector3(0,0,1));
            }else
            {
                Dostalem();
            }else if (wlacz == false)
        {
            // Switching off only hides the beam and glow; Dostalem is what destroys them.
            if (Promien.activeSelf == g)
                Promien.SetActive(false);

            if (blask != null && blask.activeSelf == g)
                blask.SetActive(false);
        }
    }

    public virtual void Wlacz()
    {
        wlacz = true;
    }
    public virtual void Wylacz()
    {
        wlacz = false;
    }

    public virtual void OnCollisionEnter(Collision other)
    {
        // Any collision counts, so with the default of 3 the third hit destroys the enemy.
        liczbKol--;
        if (liczbKol <= 0)
            Dostalem();
    }

    public virtual void OnTriggerEnter (Collider other) {
        if (other.gameObject.layer == 13 || other.gameObject.layer == 19)
            Dostalem();
    }


    public virtual void Dostalem () {

            // The kill sound plays on Org's shared source rather than on this object, which is
            // destroyed right after.
            Org.Asource2.GetComponent<AudioSource>().clip = KillSound;
            Org.Asource2.GetComponent<AudioSource>().Play();
            Instantiate(Partikle, transform.position, transform.rotation);
            Destroy(blask);
            Destroy(Promien);
            Destroy(this.gameObject);

    }
}
