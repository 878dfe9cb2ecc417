/*
 * Catches a layer 13 object that enters this trigger. It then lifts Ludek into view and plays the
 * UfoTake clip loaded from Resources. After the 0.8 s tween it starts LozkoUfoSkr.SpamujUfo.
 */
using System.Collections;
using UnityEngine;

public class Lapacz : MonoBehaviour
{
    public GameObject Ludek;
    public AudioClip Sound;
    public LozkoUfo LozkoUfoSkr;


    public void Start () {
        Sound = Resources.Load("UfoTake", typeof (AudioClip)) as AudioClip;
    }

    public void Update () {

    }


    public void OnTriggerEnter (Collider other) {
        if(other.gameObject.layer == 13)
            if(Ludek.activeSelf == false){
                Destroy(other.gameObject);
                if(Org.instance.prelJetPuck != null )
                    Destroy(Org.instance.prelJetPuck);

                Org.instance.TouchObj.SetActive(true);
                // From here on, touch input is routed to this object.
                EasyTouch.SetOtherReceiverObject (gameObject);
                StartCoroutine(DajeszGo());
            }
    }

    public IEnumerator DajeszGo(){
        Ludek.SetActive(true);
        Hashtable args = new Hashtable();
        args.Add("y", 0.2f);
        args.Add("islocal", true);
        args.Add("easetype", "easeInOutCubic");
        args.Add("time", 0.8f);
        iTween.MoveTo(Ludek, args);
        Org.Asource2.GetComponent<AudioSource>().clip = Sound;
        Org.Asource2.GetComponent<AudioSource>().pitch = 1.2f;
        Org.Asource2.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds (0.8f);
        StartCoroutine(LozkoUfoSkr.SpamujUfo());
    }
}
