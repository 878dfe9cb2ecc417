/*
 * Switches the player into ball mode when an object on layer 13 enters this trigger while it is
 * not yet switched. Start caches the shared audio source and the Org references from KasynoSkr, so
 * KasynoSkr must be assigned before play. On entry it may show the third tutorial once, plays a
 * clip and records the player's velocity. It then starts the casino timer and calls
 * ZaminiajPlayera. That method disables You and the box collider, shows KulkaObj, enables kulka,
 * sets the rigidbody up for a rolling ball and pushes it sideways or down.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class wlacznikKulki : MonoBehaviour {
    public bool wlaczony;

    public You PalyerS;
    public GameObject Player;
    public kulka kulaS;
    public Vector3 velocityMy;
    public bool bylDop;
    public KasynoS KasynoSkr;

    public Org OrgSkr;
    public GameObject OrgObj;

    public AudioSource ASourceB;
    public AudioClip AudioC;
    /// <summary>
    /// Definiuje domyślne stany początkowe.
    /// </summary>
    virtual public void Start () {
        ASourceB = Org.AsourceB;
        OrgSkr = KasynoSkr.OrgSkr;
        OrgObj = KasynoSkr.OrgObj;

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
                // A count of 0 means the tutorial has not run, and Tutorial3 increments it, so
                // later entries skip it.
                if (OrgSkr.tut3Byl == 0)
                {
                    Tutorial3();
                }
                ASourceB.clip = AudioC;
                ASourceB.pitch = 1.4f;
                ASourceB.Play();

                bylDop = false;
                // The player comes from Org.instance.PlayerWgrze, not from the collider that
                // entered.
                Player = Org.instance.PlayerWgrze;

                // Velocity is read only from a non-kinematic body; otherwise velocityMy keeps its
                // previous value.
                if (!Org.instance.PlayerWgrze.GetComponent<Rigidbody>().isKinematic)
                {
                    velocityMy = Org.instance.PlayerWgrze.GetComponent<Rigidbody>().velocity;
                }

                // KasynoSkr.CzasLicze starts before the player is switched.
                StartCoroutine(KasynoSkr.CzasLicze());
                ZaminiajPlayera();
            }
        }
    }

    virtual public void Tutorial3()
    {
        OrgSkr.tut3Byl++;
        // The new count is saved under "tut3Byl" before OdpTut3 is sent to OrgObj.
        Save.SaveInt("tut3Byl", OrgSkr.tut3Byl);
        OrgObj.SendMessage("OdpTut3");
    }

    virtual public void ZaminiajPlayera()
    {

        wlaczony = true;


  
       
            PalyerS = (You)Org.instance.PlayerWgrze.GetComponent(typeof(You));
            kulaS = (kulka)Org.instance.PlayerWgrze.GetComponent(typeof(kulka));

        // kulka is enabled even when WrakiecieJest is set and the rest is skipped.
        kulaS.enabled = true;

        if (!PalyerS.WrakiecieJest)
        {
            // An active boost is ended here: the body becomes non-kinematic, the boost flags and
            // camera damp are reset, and bylDop records it for the push below.
            if (PalyerS.dopalacz)
            {
                if (!PalyerS.WrakiecieJest)
                {
                    Player.GetComponent<Rigidbody>().isKinematic = false;
                    PalyerS.dopalacz = false;
                    PalyerS.dopBlokada = false;
                    PalyerS.cam.dampHigh = 1;
                    Org.Dopalacz = false;
                    bylDop = true;
                }
                PalyerS.bombShild.SetActive(false);
                
            }
            PalyerS.enabled = false;
            Org.instance.PlayerWgrze.GetComponent<BoxCollider>().enabled = false;
            PalyerS.KulkaObj.SetActive(true);
            Org.wKasynie = true;
            // Only x and y rotation are frozen, so the ball can spin around z; gravity is on with
            // drag 2 and angular drag 1.
            Player.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
            Player.GetComponent<Rigidbody>().useGravity = true;
            Player.GetComponent<Rigidbody>().angularDrag = 1f;
            Player.GetComponent<Rigidbody>().drag = 2f;
            PalyerS.KontLudekObg.SetActive(false);
            // The recorded velocity is restored first, then the branch below overrides x.
            Player.GetComponent<Rigidbody>().velocity = velocityMy;
            iTween.MoveTo(PalyerS.KamHolder0, iTween.Hash("y", +1.5f, "islocal", true, "time", 2, "easetype", "easeInOutCubic"));
            // Without a boost, mOnRight true gives x velocity 4 and false gives -4; after a boost
            // x is 0 and y is -6, so the ball drops straight down.
            if (PalyerS.mOnRight && !bylDop)
            {
                Player.GetComponent<Rigidbody>().RigVelX(4f);
            }
            else if (!PalyerS.mOnRight && !bylDop)
            {
                Player.GetComponent<Rigidbody>().RigVelX(-4f);
            }else if(bylDop){
                Player.GetComponent<Rigidbody>().RigVelX(0f);
                Player.GetComponent<Rigidbody>().RigVelY(-6f);
            }

        }



    }
}
