/*
 * Pauses the game when clicked. It saves the player's velocity into predkosc, which btnPlayP reads
 * back on resume. It hides itself, shows the end and resume buttons and springs them apart, then
 * drops the mission panel in. Last, it sets Org.Pauza and tells the three progress bars to
 * refresh.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btnpauza : MonoBehaviour
{
    public GameObject KoniecBtn;
    public GameObject Playbtn;
    public GameObject MisionObj;

    public GameObject PasekM1;
    public GameObject PasekM2;
    public GameObject PasekM3;


    public Vector3 predkosc;

    public virtual void Awake()
    {
    }

    // Use this for initialization
    public virtual void Start()
    {
    }

    // Update is called once per frame
    public virtual void Update()
    {
    }

    public virtual void OnClick()
    {
        if (Org.instance.YouSkr != null)
        {
            if (Org.instance.PlayerWgrze != null)
            {
                // The velocity is saved only for a non-kinematic body under gravity; otherwise
                // predkosc keeps the value from an earlier pause.
                if (Org.instance.PlayerWgrze.GetComponent<Rigidbody>().useGravity && !Org.instance.PlayerWgrze.GetComponent<Rigidbody>().GetComponent<Rigidbody>().isKinematic)
                {
                    predkosc = Org.instance.PlayerWgrze.GetComponent<Rigidbody>().velocity;
                }
            }
        }

        // The panel is first placed at local y -300, so its elastic tween always starts from
        // there.
        MisionObj.transform.locPosY(-300);

        gameObject.SetActive(false);
        KoniecBtn.SetActive(true);
        Playbtn.SetActive(true);
        // Both buttons are reset to x 0 before tweening, so each pause spreads them from the
        // centre out to -69 and 69.
        KoniecBtn.transform.locPosX(0);
        Playbtn.transform.locPosX(0);
        iTween.MoveTo(KoniecBtn, new System.Collections.Hashtable { { "x", -69 }, { "time", 1.4f }, { "islocal", true }, { "easetype", "easeOutElastic" }, { "ignoretimescale", true } });
        iTween.MoveTo(Playbtn, new System.Collections.Hashtable { { "x", 69 }, { "time", 1.4f }, { "islocal", true }, { "easetype", "easeOutElastic" }, { "ignoretimescale", true } });

        // With ads switched off, the panel rises to local y 0; otherwise it stops at y 100.
        if (Org.instance.ObslMenuS.AndroidSkd.ReklWylaczone)
        {
            iTween.MoveTo(MisionObj, new System.Collections.Hashtable { { "y", 0 }, { "time", 1.6f }, { "islocal", true }, { "easetype", "easeOutElastic" }, { "ignoretimescale", true } });
        }
        else
        {
            iTween.MoveTo(MisionObj, new System.Collections.Hashtable { { "y", 100 }, { "time", 1.6f }, { "islocal", true }, { "easetype", "easeOutElastic" }, { "ignoretimescale", true } });
        }

        // All these tweens set ignoretimescale, so they still animate in unscaled time while the
        // game is paused.
        Org.Pauza = true;

        MisionObj.SetActive(true);
        // Odsw is sent with SendMessage, which by default requires each bar to have a receiver for
        // it, or Unity logs an error.
        PasekM1.SendMessage("Odsw");
        PasekM2.SendMessage("Odsw");
        PasekM3.SendMessage("Odsw");
    }
}
