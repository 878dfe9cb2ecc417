/*
 * Relay for the car. HydrantHit and BoomCar are passed on to obsAnim through SendMessage.
 * CarRozwalony makes carRozw visible by enabling its Renderer, so carRozw needs one.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class carAnim : MonoBehaviour
{
    public GameObject obsAnim;
    public GameObject carRozw;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void HydrantHit()
    {
        obsAnim.SendMessage("HydrantHit");
    }

    public virtual void CarRozwalony()
    {
        carRozw.GetComponent<Renderer>().enabled = true;
    }

    public virtual void BoomCar()
    {
        obsAnim.SendMessage("BoomCar");
    }

    public virtual void Main()
    {
    }
}
