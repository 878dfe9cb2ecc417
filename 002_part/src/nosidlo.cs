/*
 * Lets the player carry one object and throw it. Each frame Obsluga compares SkrLudek.nosze with
 * mamto, so Chwytam runs once when carrying starts and Puszczam runs once when it stops. Chwytam
 * makes obiekt a child with no physics; Puszczam restores its physics and throws it toward cel.
 */
using System;
using UnityEngine;
using Prime31;

public class nosidlo : MonoBehaviour
{
    public PlayerMoj SkrLudek;

    public Transform trans;

    public GameObject obiekt;

    public bool mamto;

    public float rigHolderMasa;

    public Transform cel;

    public virtual void Start()
    {
    }

       public virtual void Update()
    {
        Move();
        Obsluga();
    }

    public virtual void Obsluga()
    {
        if (SkrLudek.nosze == true && mamto == false)
        {
            mamto = true;
            Chwytam();
        }

        if (SkrLudek.nosze == false && mamto == true)
        {
            mamto = false;
            Puszczam();
        }
    }

    public virtual void Chwytam()
    {
        // obiekt needs impactForce, Rigidbody and Collider components. mamto still flips when
        // obiekt is null.
        if (obiekt != null)
        {
            ((impactForce) obiekt.GetComponent(typeof(impactForce))).enabled = false;
            // The mass is kept because the Rigidbody is destroyed here and a new one is added on
            // release.
            rigHolderMasa = obiekt.GetComponent<Rigidbody>().mass;
            UnityEngine.Object.Destroy(obiekt.GetComponent<Rigidbody>());
            obiekt.transform.position = trans.position;
            obiekt.transform.parent = gameObject.transform;
            obiekt.GetComponent<Collider>().enabled = false;
        }
    }

    public virtual void Puszczam()
    {
        if (obiekt != null)
        {
            obiekt.GetComponent<Collider>().enabled = true;
            obiekt.transform.parent = null;
            obiekt.AddComponent(typeof(Rigidbody));
            obiekt.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
            obiekt.GetComponent<Rigidbody>().mass = rigHolderMasa;
            ((impactForce) obiekt.GetComponent(typeof(impactForce))).enabled = true;
            Vector3 diffRef0 = cel.position - trans.position;
            diffRef0 = diffRef0.normalized;
            // The impulse is 15 times moc along the unit direction from trans to cel; with moc 2
            // and mass 1, the speed change is 30 units per second.
            obiekt.GetComponent<Rigidbody>().AddForce(diffRef0*15f * SkrLudek.moc, ForceMode.Impulse);
        }
    }

    public virtual void Move()
    {
    }

    public virtual void Main()
    {
    }
}
