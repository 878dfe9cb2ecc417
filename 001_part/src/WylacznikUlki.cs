/*
 * Takes the player out of the ball mode that wlacznikKulki sets up, when an object on layer 13
 * enters this trigger before it has switched. On entry it tells KasynoSkr the player is leaving
 * and plays AClip on the shared Org.AsourceB at pitch 1.4. Unless Org.Dopalacz is set, it finds
 * the player through the entering object's linkDoPlay and runs ZaminiajPlayera. That coroutine
 * disables kulka, hides KulkaObj, restores the box collider and rigidbody settings, and re-enables
 * You after a short delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class WylacznikUlki : MonoBehaviour {
    /// <summary>
    /// Set to true when ZaminiajPlayera starts, and nothing in this class clears it.
    /// </summary>
    public bool wlaczony;

    public You PalyerS;
    public GameObject Player;
    public kulka kulaS;
    public Vector3 velocityMy;
    public linkDoPlay skr;
    public KasynoS KasynoSkr; //Skrypt Kasyna
    public AudioSource ASourceB;
    public AudioClip AClip;


    /// <summary>
    /// Definiuje domyślne stany początkowe.
    /// </summary>
    virtual public void Start () {
        ASourceB = Org.AsourceB;
	}
	
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	virtual public void Update () {
		
	}

    virtual public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 13 && !wlaczony)
        {

            if (Org.instance.YouSkr != null)
            {
                    KasynoSkr.WSrodku = false; //Dla kasyna, to potrzebne by wyłączać kolidery itd.
                    KasynoSkr.NaWyjscie();
                    ASourceB.GetComponent<AudioSource>().clip = AClip;
                    ASourceB.GetComponent<AudioSource>().pitch = 1.4f;
                    ASourceB.GetComponent<AudioSource>().Play();

                    // With Org.Dopalacz true the swap is skipped and wlaczony stays false, so a
                    // later entry can try again.
                    if (!Org.Dopalacz)
                    {
                        linkDoPlay TenSkrypt = (linkDoPlay)other.gameObject.GetComponent(typeof(linkDoPlay));
                        if (TenSkrypt != null)
                        {
                            Player = TenSkrypt.PlayerObj;
                            PalyerS = TenSkrypt.PlayerSkr;
                            StartCoroutine(ZaminiajPlayera());

                        }

                    }
            }



        }
    }

    virtual public IEnumerator ZaminiajPlayera()
    {

        wlaczony = true;

     

        // If WrakiecieJest is set nothing is restored, but wlaczony is already true.
        if (!PalyerS.WrakiecieJest)
        {

           
                kulaS = (kulka)Player.GetComponent(typeof(kulka));

            kulaS.enabled = false;

            Player.GetComponent<BoxCollider>().enabled = true;
            PalyerS.KulkaObj.SetActive(false);
            Org.wKasynie = false;

            // All rotation and the z position are frozen, gravity is off and drag is zero,
            // replacing the ball settings.
            Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotation;
            Player.GetComponent<Rigidbody>().useGravity = false;
            Player.GetComponent<Rigidbody>().angularDrag = 0.05f;
            Player.GetComponent<Rigidbody>().drag = 0f;
            Player.transform.locRotEulZ(0f);
            PalyerS.KontLudekObg.SetActive(true);
            // Moves the camera holder back to local y 0 over 2 s, the reverse of the 1.5 offset
            // used for ball mode.
            iTween.MoveTo(PalyerS.KamHolder0, iTween.Hash("y", +0, "islocal", true, "time", 2, "easetype", "easeInOutCubic"));

            // You is re-enabled only after the collider and rigidbody changes have had 0.05 s.
            yield return new WaitForSeconds(0.05f);
            PalyerS.enabled = true;

        }




    }

}
