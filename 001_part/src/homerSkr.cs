/*
 * Draws a beam from a TV to a pilot transform while switched on. It destroys this enemy with a
 * sound and particles when it is hit, rises too high, or loses its TV. Update recomputes the beam
 * every frame. Wlacz and Wylacz only flip the wlacz flag that ObliczProm reads.
 */
using UnityEngine;
using System;


[Serializable]
public class homerSkr : MonoBehaviour
{
    public GameObject Tv;

    public Transform TvTrans;

    public GameObject Promien;

    public Transform PromienTr;

    public Transform PromTramns;

    public Transform pilot;

    public float dyst;

    public int liczbKol;

    public bool wlacz;

    public GameObject blask;

    public AudioClip KillSound;

    public GameObject Partikle;

    public Transform trans;

    public homerSkr()
    {
        // Any three collisions, of whatever kind, destroy the enemy through OnCollisionEnter.
        liczbKol = 3;
    }

    public virtual void Start()
    {
        trans = gameObject.transform;
        PromienTr = Promien.transform;
    }

    public virtual void Update()
    {
        ObliczProm();
    }

    public virtual void ObliczProm()
    {
        // The enemy dies once it is more than 0.8 units above Org.PozYou.y.
        if (Org.PozYou.y + .8f < trans.position.y)
        {
            Dostalem();
        }

        if (wlacz)
        {
            if (Tv != null)
            {

                if (!blask.activeSelf)
                    Promien.SetActive(true);
                if (!blask.activeSelf)
                    blask.SetActive(true);

                dyst = Vector3.Distance(TvTrans.position, pilot.position);
                // The beam mesh is stretched to twice the distance: a pilot 1.5 units from the TV
                // gives a Y scale of 3.
                PromTramns.localScale = new Vector3(1, dyst * 2, 1);
                Vector3 pom = (pilot.position - TvTrans.position);
                pom = pom.normalized;
                pom.z = 360f;
                PromTramns.rotation = Quaternion.LookRotation(pom, new Vector3(0, 0, 1));
            }
            else
            {
                // Once the TV object is gone while the beam is on, the enemy destroys itself.
                Dostalem();
            }
        }
        else if (!wlacz)
        {
            if (Promien.activeSelf)
                Promien.SetActive(false);
            if (blask != null)
                if (blask.activeSelf)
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
        liczbKol--;
        if (liczbKol <= 0)
        {
            Dostalem();
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        // Touching a trigger on layer 13 or 19 kills the enemy at once, without using up liczbKol.
        if (other.gameObject.layer == 13 || other.gameObject.layer == 19)
        {
            Dostalem();
        }
    }

    public virtual void Dostalem()
    {

        Org.Asource2.GetComponent<AudioSource>().clip = KillSound;
        Org.Asource2.GetComponent<AudioSource>().Play();
        Instantiate(Partikle, transform.position, transform.rotation);
        // Destroy takes effect at the end of the frame, so the rest of the current Update still
        // runs on these objects.
        Destroy(blask);
        Destroy(Promien);
        Destroy(gameObject);
    }

}
