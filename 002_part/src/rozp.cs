/*
 * When a trigger collider touches objects tagged Sciana or Szyba, it destroys them and spawns a
 * particle prefab at their pose; for Szyba it also sets the static Organizer.szklo flag. It sends
 * Dostalem to objects tagged Enemy.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rozp : MonoBehaviour
{
    public GameObject parikle;

    public GameObject parikleSzklo;

    public rozp()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Sciana")
        {
            Destroy(other.gameObject);
            // Destroy takes effect at the end of the frame, so the destroyed object's position and
            // rotation can still be read here.
            Instantiate(parikle, other.gameObject.transform.position, other.gameObject.transform.rotation);
        }
        else if (other.gameObject.tag == "Szyba")
        {
            Organizer.szklo = true;
            Destroy(other.gameObject);
            Instantiate(parikleSzklo, other.gameObject.transform.position, other.gameObject.transform.rotation);
        }
        else if (other.gameObject.tag == "Enemy")
            other.gameObject.SendMessage("Dostalem");
    }

    public virtual void Main()
    {
    }
}
