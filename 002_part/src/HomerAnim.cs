/*
 * Forwards four named calls to the homer object by SendMessage; Rzucam sends "Rzut", and each name
 * must match a method on that object.
 */
using UnityEngine;

public class HomerAnim : MonoBehaviour {
    public GameObject homer;

    public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	}

    public virtual void Sprawdzaj()
    {
        homer.SendMessage("Sprawdz");
    }

    public virtual void Chwytam()
    {
        homer.SendMessage("Chwytam");
    }

    public virtual void Rzucam()
    {
        homer.SendMessage("Rzut");
    }

    public virtual void Koniec()
    {
        homer.SendMessage("Koniec");
    }

}
