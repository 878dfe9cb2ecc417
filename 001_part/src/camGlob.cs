/*
 * Drives an intro sequence from calls made on this component. StartPocz either shows the bank,
 * resets the bomb, starts the city clip and the "cam1" camera animation aimed at spawner, or, when
 * test is set, skips all that and spawns the player through Spamuj2. Boom later swaps the city
 * clip for the looping music StartPocz loaded and starts the intro player's animation. Koniec
 * hands the camera back to the game container, and Shake1 shakes this object and then NaKoniec
 * snaps it back, using the trans cached in Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class camGlob : MonoBehaviour
{
    public GameObject bankKontener;
    public bombBank bomb;
    public GameObject bombaGO;
    public SmoothFollow  camHolder;
    public Transform CamHolderObj;
    public GameObject CamHolderGObj;
    public Transform Kol1;
    public Transform Kol2;
    public GameObject ASourceM;
    AudioClip CityAud;

    public AudioClip music;
    public GameObject intrPlayr;

    public Animation intrPlayerAnim;
    public Transform spawner;
    public Transform graKont;

    public GameObject intrPlayerobj;
    public Transform kamH00;
    public bool test;
    public Org OrgS;
    public GameObject Player;
    public Transform Spawner;
    public TouchNew TouchNeww;
    public GameObject Touchh;
    Transform trans;
    public ObslMenu OblsMenuSkr;

    // Use this for initialization
    public virtual void Start()
    {
        trans = transform;
    }

    // Update is called once per frame
    public virtual void Update()
    {

    }

    public virtual void StartPocz()
    {
        if (!test)
        {
            bankKontener.SetActive(true);
            intrPlayr.SetActive(false);


            bombaGO.SendMessage("Reset");

            // The music clip is only loaded here; it is played later by Boom, while the city clip
            // plays now.
            music = Resources.Load("m1") as AudioClip;
            CityAud = Resources.Load("caps") as AudioClip;
            ASourceM.GetComponent<AudioSource>().clip = CityAud;
            // Clearing this reference lets the following UnloadUnusedAssets free that menu clip if
            // nothing else still references it.
            OblsMenuSkr.MuzaMenu = null;
            Resources.UnloadUnusedAssets();

            ASourceM.GetComponent<AudioSource>().Play();


            CamHolderGObj.GetComponent<Animation>().Play("cam1");

            camHolder.targetTrans = spawner;
            kamH00.locPosY(0f);
        }
        else
        {
            print("wys");
            StartCoroutine(Spamuj2());
        }
    }

    public virtual IEnumerator Boom()
    {

        bomb.start = true;

        // Half a second passes between flagging the bomb and switching the audio and intro player.
        yield return new WaitForSeconds(0.5f);


        trans = transform;




        // The clip on the source at this point is normally the city clip set in StartPocz, so it
        // is unloaded before music replaces it.
        Resources.UnloadAsset(ASourceM.GetComponent<AudioSource>().clip);
        ASourceM.GetComponent<AudioSource>().clip = music;
        ASourceM.GetComponent<AudioSource>().loop = true;   
        ASourceM.GetComponent<AudioSource>().Play();
        Resources.UnloadAsset(CityAud);
        // Nulling the field drops the last script reference so UnloadUnusedAssets can reclaim it.
        CityAud = null;
        Resources.UnloadUnusedAssets();


        intrPlayr.SetActive(true);

        intrPlayerAnim.Play("jaInt");
        intrPlayerobj.SendMessage("WybrGlowy");
    }

    public virtual void Koniec()
    {
        camHolder.enabled = true;
        Kol1.parent = CamHolderObj;
        Kol2.parent = CamHolderObj;
        CamHolderObj.parent = graKont;
        bankKontener.SetActive(false);

    }
    public virtual void Shake1()
    {

        iTween.Stop(gameObject);
        // Shakes up to 0.1 units on local x and y for 0.5 seconds; iTween then calls NaKoniec on
        // this object.
        iTween.ShakePosition(gameObject, iTween.Hash(
       "x", 0.1f,
       "y", 0.1f,
       "islocal", true,
       "time", 0.5f,
       "easetype", "easeInQuad",
       "oncomplete", "NaKoniec"));

    }
    public virtual void NaKoniec()
    {

        // Resets the local position to (-0.1, 0, 0) after the shake; trans must already be set by
        // Start.
        trans.locPosY(0);
        trans.locPosX(-0.1f);
        trans.locPosZ(0);
        iTween.Stop(gameObject);
    }

    public virtual IEnumerator Spamuj2()
    {
        Org.intro = true;
        // The new player instance is wired into OrgS, the camera follow target and the touch input
        // before the frame ends.
        GameObject PlayerInG = Instantiate(Player, Spawner.position, Spawner.rotation) as GameObject;
        Touchh.SetActive(true);
        OrgS.PlayerInG = PlayerInG.transform;


        camHolder.targetTrans = PlayerInG.transform;

        TouchNeww.Player = PlayerInG.GetComponent<You>();


        print("spamuje" + PlayerInG.transform.position);

        yield return null;
        // PlayerWgrze is assigned only one frame after spawning, after the yield above.
        OrgS.PlayerWgrze = PlayerInG;
    }
}
