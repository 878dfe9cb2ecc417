/*
 * Runs the opening sequence around the camera holder. StartPocz shows the bank scene and plays the
 * city clip and the cam1 animation; when test is set, it skips all of that and spawns the player
 * through Spamuj2 instead. Boom swaps the city clip for looping music and starts the intro player.
 * Koniec re-enables SmoothFollow and moves the camera rig under graKont. Shake1 shakes this
 * object, and NaKoniec puts it back in place.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityScript.Lang;

[Serializable]
public class camGlob : MonoBehaviour
{
    public GameObject bankKontener;
    public bombBank bomb;
    public GameObject bombaGO;
    public SmoothFollow camHolder;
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
    private Transform trans;
    public ObslMenu OblsMenuSkr;

    public virtual void Start()
    {
        // trans is cached here for NaKoniec.
        trans = transform;
    }

    public virtual void Update()
    {
    }

    public virtual void StartPocz()
    {
        if (!this.test)
        {
            bankKontener.SetActive(true);
            intrPlayr.SetActive(false);
            bombaGO.SendMessage("Reset");
            // music is only loaded at this point; it stays silent until Boom switches the source
            // over to it.
            music = ((AudioClip)(object)Resources.Load("m1"));
            CityAud = ((AudioClip)(object)Resources.Load("caps"));
            ASourceM.GetComponent<AudioSource>().clip = CityAud;
            // Clearing MuzaMenu before UnloadUnusedAssets lets that call free the asset, provided
            // nothing else refers to it.
            OblsMenuSkr.MuzaMenu = null;
            Resources.UnloadUnusedAssets();
            ASourceM.GetComponent<AudioSource>().Play();
            CamHolderGObj.GetComponent<Animation>().Play("cam1");
            camHolder.targetTrans = spawner;
            Vector3 pozKam = kamH00.localPosition;
            pozKam.y = 0;
            kamH00.localPosition = pozKam;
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
        // Half a second passes between arming the bomb and the music switch.
        yield return new WaitForSeconds(0.5f);
        trans = transform;
        // The city clip is unloaded and its field set to null, so the UnloadUnusedAssets pass that
        // follows finds no reference holding it.
        Resources.UnloadAsset(ASourceM.GetComponent<AudioSource>().clip);
        ASourceM.GetComponent<AudioSource>().clip = music;
        ASourceM.GetComponent<AudioSource>().loop = true;
        ASourceM.GetComponent<AudioSource>().Play();
        Resources.UnloadAsset(CityAud);
        CityAud = null;
        Resources.UnloadUnusedAssets();
        intrPlayr.SetActive(true);
        intrPlayerAnim.Play("jaInt");
        intrPlayerobj.SendMessage("WybrGlowy");
    }

    public virtual void Koniec()
    {
        camHolder.enabled = true;
        // Kol1, Kol2 and the holder are reparented before bankKontener is deactivated.
        Kol1.transform.parent = CamHolderObj;
        Kol2.transform.parent = CamHolderObj;
        CamHolderObj.transform.parent = graKont;
        bankKontener.SetActive(false);
    }

    public virtual void Shake1()
    {
        // Stopping any running tweens first keeps shakes from stacking; when the half-second shake
        // ends, iTween calls NaKoniec on this object.
        iTween.Stop(gameObject);
        iTween.ShakePosition(gameObject, new Hashtable {{"x", 0.1f}, {"y", 0.1f}, {"islocal", true}, {"time", 0.5f}, {"easetype", "easeInQuad"}, {"oncomplete", "NaKoniec"}});
    }

    public virtual void NaKoniec()
    {
        Vector3 poz = trans.localPosition;
        poz.y = 0;
        poz.x = -0.1f;
        poz.z = 0;
        trans.localPosition = poz;
        iTween.Stop(gameObject);
    }

    public virtual IEnumerator Spamuj2()
    {
        Org.intro = true;
        GameObject play = ((GameObject)MonoBehaviour.Instantiate(Player, Spawner.position, Spawner.rotation));
        Touchh.SetActive(true);
        OrgS.PlayerInG = play.transform;
        camHolder.targetTrans = play.transform;
        TouchNeww.Player = ((You)(object)play.GetComponent(typeof(You)));
        print(("spamuje" + play.transform.position));
        // PlayerWgrze is set one frame after the spawn, while the other references are set at
        // once.
        yield return null;
        OrgS.PlayerWgrze = play;
    }

    public virtual void Main()
    {
    }
}
