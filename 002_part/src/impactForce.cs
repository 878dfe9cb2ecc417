/*
 * Estimates how hard this rigidbody hits things from its lagged velocity and reacts by the other
 * object's tag. It counts hits against other such bodies and may destroy itself, breaks Szyba
 * objects, or sends Dostalem to En2 objects. FixedUpdate feeds NewVelocity and the collision
 * handlers read it. A hit raises the static Organizer sound values at most once per 0.2 seconds,
 * and saund clears wyslanySaund afterwards.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public class impactForce : MonoBehaviour
{
    public Vector3 oldVelocity;
    public Vector3 NewVelocity;
    public float kruchosc = 0;
    public float gestosc = 1;
    public float liczba = 0;
    public float liczbaWytrzymanychKolizji = 10;
    public float SilaWytrzymImpaktu = 5;
    public float imapktSila = 0;
    public bool wyslanySaund = false;
    public bool a = false;
    public Rigidbody Rig;
    public impactForce() {}
    
    public virtual void Start()
    {
        Rig = (Rigidbody) GetComponent(typeof(Rigidbody));
    }
    
    /// <summary>
    /// Restarts the reset of wyslanySaund, which may still be set from before the object was
    /// disabled, and takes the body again: nosidlo destroys it on a grab and adds a new one on the throw.
    /// </summary>
    public virtual void OnEnable()
    {
        Rig = (Rigidbody) GetComponent(typeof(Rigidbody));
        StartCoroutine(saund());
    }
    
    public virtual void FixedUpdate()
    {
        if (Rig.velocity.magnitude > 0.1f)
        {
            // Shifting before overwriting leaves NewVelocity one physics step behind the current
            // velocity, and that lagged value is what the collision handlers read.
            NewVelocity = oldVelocity;
            oldVelocity = Rig.velocity;
        }
        else
        {
            // Below 0.1 the estimate is zero, so a body at rest reports no force when something
            // touches it.
            NewVelocity = Vector3.zero;
        }
    }
    
    public virtual void Update() {}
    /// <summary>
    /// Clears wyslanySaund 0.2 s after a hit, but only if it is set and no earlier run is already
    /// waiting on the flag a; otherwise it ends at once.
    /// </summary>
    public virtual IEnumerator saund()
    {
        bool c = true;
        
        if (wyslanySaund == c && !(a))
        {
            a = true;
            yield return new WaitForSeconds(0.2f);
            a = false;
            wyslanySaund = false;
        }
    }
    
    public virtual void OnCollisionEnter(Collision other)
    {
        if ((((Rigidbody) other.gameObject.GetComponent<Rigidbody>()) != null && other.gameObject.tag == "F"))
        {
            // Objects tagged F with a Rigidbody must also carry impactForce, since c is used
            // without a check.
            impactForce c = (impactForce) other.gameObject.GetComponent(typeof(impactForce));
            Vector3 d = c.NewVelocity;
            // Each axis difference is made non-negative by multiplying it by its sign, so j is
            // |dx| + |dy| and z is ignored. Example: own (3,-2) and other (1,1) give 2 + 3 = 5,
            // and masses 2 and 1.5 give l = 15.
            float g = NewVelocity.x - d.x;
            g *= UnityEngine.Mathf.Sign(g);
            float i = NewVelocity.y - d.y;
            i *= UnityEngine.Mathf.Sign(i);
            float j = g + i;
            float l = j * ((Rigidbody) gameObject.GetComponent<Rigidbody>()).mass * ((Rigidbody) other.gameObject.GetComponent<Rigidbody>()).mass;
            l *= UnityEngine.Mathf.Sign(l);
            // r goes negative once the impact exceeds SilaWytrzymImpaktu; with the default 5 and l
            // = 15, r is -10.
            float r = SilaWytrzymImpaktu - l;
            this.imapktSila = l;
            // Only the first hit in each 0.2 s window writes the shared Organizer values.
            if (!(this.wyslanySaund))
            {
                wyslanySaund = true;
                StartCoroutine(saund());
                Organizer.pac = true;
                Organizer.pacValue = l;
            }
            // r cancels on both sides, so a hit is counted when own mass minus kruchosc exceeds
            // the other mass. Destruction needs more than liczbaWytrzymanychKolizji counted hits
            // and an impact above SilaWytrzymImpaktu.
            if ((r + (((Rigidbody) GetComponent<Rigidbody>()).mass - this.kruchosc)) > (((Rigidbody) other.gameObject.GetComponent<Rigidbody>()).mass + r))
            {
                liczba += 1;
                if (liczba > liczbaWytrzymanychKolizji && r < 0)
                {
                    UnityEngine.Object.Destroy(gameObject);
                }
            }
        }
        else if (other.gameObject.tag == "Szyba")
        {
            // For this tag and the ones below, the other velocity is taken as zero, so the force
            // is (|vx| + |vy|) times own mass.
            float z = NewVelocity.x - 0;
            z *= UnityEngine.Mathf.Sign(z);
            float x = NewVelocity.y - 0;
            x *= UnityEngine.Mathf.Sign(x);
            float p = z + x;
            float m = p * ((Rigidbody) GetComponent<Rigidbody>()).mass * 1;
            m *= UnityEngine.Mathf.Sign(m);
            this.imapktSila = m;
            if (!(this.wyslanySaund))
            {
                wyslanySaund = true;
                StartCoroutine(saund());
                Organizer.pac = true;
                Organizer.pacValue = m;
            }
            // With mass 1, a velocity of (1.5, 1) gives 2.5 and breaks the Szyba object.
            if (m > 2)
            {
                UnityEngine.Object.Destroy(other.gameObject);
                Organizer.szklo = true;
            }
        }
        else if (other.gameObject.tag == "En2")
        {
            float v = NewVelocity.x - 0;
            v *= UnityEngine.Mathf.Sign(v);
            float t = NewVelocity.y - 0;
            t *= UnityEngine.Mathf.Sign(t);
            float k = v + t;
            float n = k * ((Rigidbody) GetComponent<Rigidbody>()).mass * 1;
            n *= UnityEngine.Mathf.Sign(n);
            this.imapktSila = n;
            if (!(this.wyslanySaund))
            {
                wyslanySaund = true;
                StartCoroutine(saund());
                Organizer.pac = true;
                Organizer.pacValue = n;
            }
            if (n > 4)
            {
                other.gameObject.SendMessage("Dostalem");
            }
        }
        else if (other.gameObject.tag == "Sciana")
        {
            // Sciana hits only report a force; nothing is destroyed or notified.
            float[] aa = new float[]{NewVelocity.x - 0, NewVelocity.y - 0};
            float o = aa[0];
            o *= UnityEngine.Mathf.Sign(o);
            float s = aa[1];
            s *= UnityEngine.Mathf.Sign(s);
            float ba = o + s;
            float y = ba * ((Rigidbody) GetComponent<Rigidbody>()).mass * 1;
            y *= UnityEngine.Mathf.Sign(y);
            this.imapktSila = y;
            if (!(this.wyslanySaund))
            {
                wyslanySaund = true;
                StartCoroutine(saund());
                Organizer.pac = true;
                Organizer.pacValue = y;
            }
        }
    }
    
    public virtual void OnTriggerEnter(Collider other)
    {
        // Trigger contact with Szyba sends Dostalem above 2 instead of destroying it, and leaves
        // the sound flag untouched.
        if (other.tag == "Szyba")
        {
            float[] a = new float[]{NewVelocity.x - 0, NewVelocity.y - 0};
            a[0] *= UnityEngine.Mathf.Sign(a[0]);
            a[1] *= UnityEngine.Mathf.Sign(a[1]);
            float[] c = new float[]{a[0] + a[1]};
            float d = c[0] * ((Rigidbody) GetComponent<Rigidbody>()).mass * 1;
            d *= UnityEngine.Mathf.Sign(d);
            this.imapktSila = d;
            if (d > 2)
            {
                other.gameObject.SendMessage("Dostalem");
            }
        }
    }
    
    public virtual void OnCollisionExit(Collision other)
    {
    }
    
    public virtual void Main() {}
}
