/*
 * Forwards HydrantHit and BoomCar to obsAnim through SendMessage, and CarRozwalony shows carRozw
 * by enabling its renderer without activating it.
 */
using UnityEngine;

[System.Serializable]
public class carAnim : MonoBehaviour {
    public GameObject obsAnim;
    public GameObject carRozw;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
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


}
