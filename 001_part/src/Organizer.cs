/*
 * Works as a scene-wide sound and event hub: other scripts raise its static bool flags, and Update
 * checks them each frame, clears each one and plays the matching clip on one of three AudioSource
 * objects with a random pitch. Static fields also share state between scripts, such as the camera
 * position copied every frame and the player position read on death. The death path shows the
 * three kosci objects at the player, briefly enables the audio listener, spawns a new Player after
 * one second and hides the kosci four seconds later. Awake must run first, since it resolves the
 * spawn point and hides kosci.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Organizer : MonoBehaviour
{
    /// <summary>
    /// Resolved in Awake from the scene object named "spawnerStart"; the death coroutine spawns the
    /// new Player at its position and rotation.
    /// </summary>
    public static Transform SpawnPosition;

    public static float KontrolX = 0f;
    public static bool Fire = false;
    public static bool Jump = false;
    /// <summary>
    /// The death coroutine reads this to place the kosci, so it holds whatever position was last
    /// written before zabityLudek was raised.
    /// </summary>
    public static Vector3 XYPlayer;

    /// <summary>
    /// Refreshed from Kam at the start of every Update, so other scripts can read the camera
    /// position without holding a reference.
    /// </summary>
    public static Vector3 KamPozXY;
    public Transform Kam;
    public static Vector3 pozKropki;
    public static bool dotykany = false;

    public static Vector3 MiejsceBomby;

    public static bool JestBoom1;

    public GameObject AudioSource1;
    public GameObject AudioSource2;
    public GameObject AudioSource3;

    public AudioClip SoundBoom1;
    public AudioClip SoundSzklo;
    public AudioClip SoundSzklo2;
    public AudioClip SoundPac;
    public AudioClip SoundfireRobot;
    public AudioClip SoundroboExplo;
    public AudioClip AudioGaszenie1;
    public AudioClip AudioGaszenie2;
    public AudioClip audioMoneta;
    public AudioClip audioLudekPeka;
    public GameObject kamKontroler;
    public GameObject Player;

    /// <summary>
    /// Each of these static flags is a one-shot request: Update clears it and plays the sound once,
    /// so several raises in the same frame give only one sound.
    /// </summary>
    public static bool szklo;
    public static bool pac;
    /// <summary>
    /// Scales the hit volume in pacSaund as pacValue / 20; for example 10 gives 0.5 and 20 gives
    /// full volume 1.
    /// </summary>
    public static float pacValue;
    public static bool gaszeniePlomieni;
    public static bool fireRobot;

    /// <summary>
    /// Counter shared by ZostalaZebranaMoneta and RoboExplo to alternate between two sources, so a
    /// new sound does not restart the clip still playing on the other source.
    /// </summary>
    private float roboExploLiczenie;
    public static bool roboExplo;
    public static bool zebranyMoneta;
    public static bool LudekPeka;
    public static bool zabityLudek;
    public AudioListener myAudioList;

    public static bool LudekWPrawo;
    public static float idzie = 0f;

    public virtual void Awake()
    {
        Application.targetFrameRate = 100; // jesli mozliwe ze sprzetem

        SpawnPosition = GameObject.Find("spawnerStart").transform;

        // Hides the kosci until a death, so the array needs at least three elements assigned in
        // the Inspector.
        kosci[0].SetActive(false);
        kosci[1].SetActive(false);
        kosci[2].SetActive(false);
    }

    // Update is called once per frame
    public virtual void Update()
    {
        KamPozXY = Kam.position;
        if (JestBoom1 == true)
        {
            JestBoom1Akcja();
            JestBoom1 = false;
        }
        if (szklo == true)
        {
            szklo = false;
            SzkloPeka();
        }
        if (pac == true)
        {
            pac = false;
            pacSaund();
        }
        if (gaszeniePlomieni == true)
        {
            gaszeniePlomieni = false;
            GaszenieAudio();
        }
        if (fireRobot == true)
        {
            fireRobot = false;
            RobotFireSound();
        }
        if (roboExplo == true)
        {
            roboExplo = false;
            // Started as a coroutine because RoboExplo waits one second before resetting the
            // shared counter.
            StartCoroutine(RoboExplo());

        }
        if (zebranyMoneta == true)
        {
            zebranyMoneta = false;
            ZostalaZebranaMoneta();
        }
        if (LudekPeka == true)
        {
            LudekPeka = false;
            LudekPekazRobota();
        }
        if (zabityLudek == true)
        {
            zabityLudek = false;
            // Runs as a coroutine because the respawn and the hiding of the kosci happen after
            // delays.
            StartCoroutine(LudekZostalZabity());
        }


    }

    public virtual IEnumerator LudekZostalZabity()
    {
        // The listener is on only for the first second after the death and is switched off again
        // before the new Player is spawned.
        myAudioList.enabled = true;
        kosci[0].SetActive(true);
        kosci[1].SetActive(true);
        kosci[2].SetActive(true);

        kosci[0].transform.position = XYPlayer;
        kosci[1].transform.position = XYPlayer;
        kosci[2].transform.position = XYPlayer;

        yield return new WaitForSeconds(1f);
        myAudioList.enabled = false;

        // The spawned copy is renamed so it does not carry Unity's "(Clone)" suffix.
        GameObject Game = Instantiate(Player, SpawnPosition.position, SpawnPosition.rotation) as GameObject;
        Game.name = "PlayerKont";

        // Together with the first wait, the kosci stay visible for five seconds after the death in
        // total.
        yield return new WaitForSeconds(4f);

        kosci[0].SetActive(false);
        kosci[1].SetActive(false);
        kosci[2].SetActive(false);

    }

    public virtual void LudekPekazRobota()
    {
        AudioSource3.GetComponent<AudioSource>().clip = audioLudekPeka;
        AudioSource3.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
        AudioSource3.GetComponent<AudioSource>().volume = 1;
        AudioSource3.GetComponent<AudioSource>().Play();
    }

    public virtual void ZostalaZebranaMoneta()
    {
        // Trace: first coin moves the counter 0→1 and plays on AudioSource3; the next moves it
        // 1→2, which resets it to 0 and plays on AudioSource2, so coins alternate between the two
        // sources.
        roboExploLiczenie++;
        if (roboExploLiczenie == 1)
        {
            AudioSource3.GetComponent<AudioSource>().clip = audioMoneta;
            AudioSource3.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
            AudioSource3.GetComponent<AudioSource>().volume = 1;
            AudioSource3.GetComponent<AudioSource>().Play();
        }
        if (roboExploLiczenie > 1)
        {
            roboExploLiczenie = 0;
            AudioSource2.GetComponent<AudioSource>().clip = audioMoneta;
            AudioSource2.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
            AudioSource2.GetComponent<AudioSource>().volume = 1;
            AudioSource2.GetComponent<AudioSource>().Play();
        }
    }

    public virtual IEnumerator RoboExplo()
    {
        // Alternates like the coin sound but uses AudioSource2 then AudioSource1; since the
        // counter is shared, a coin in between shifts which source the next explosion gets.
        roboExploLiczenie++;
        if (roboExploLiczenie == 1)
        {
            AudioSource2.GetComponent<AudioSource>().clip = SoundroboExplo;
            AudioSource2.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
            AudioSource2.GetComponent<AudioSource>().Play();
        }
        if (roboExploLiczenie > 1)
        {
            roboExploLiczenie = 0;
            AudioSource1.GetComponent<AudioSource>().clip = SoundroboExplo;
            AudioSource1.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
            AudioSource1.GetComponent<AudioSource>().Play();
        }

        yield return new WaitForSeconds(1); // ochrona przed spamem
        // After one second the counter returns to 0, so the next explosion or coin starts on the
        // first source of its pair again.
        roboExploLiczenie = 0;
    }

    public virtual void RobotFireSound()
    {
        AudioSource2.GetComponent<AudioSource>().clip = SoundfireRobot;
        AudioSource2.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
        AudioSource2.GetComponent<AudioSource>().Play();
    }

    public virtual void GaszenieAudio()
    {
        // Random.Range with int arguments excludes the upper bound, so myRandom is 1 or 2 and
        // exactly one clip plays.
        var myRandom = Random.Range(1, 3); // odwrotnie do int

        if (myRandom == 1)
        {
            AudioSource1.GetComponent<AudioSource>().clip = AudioGaszenie1;
            AudioSource1.GetComponent<AudioSource>().pitch = Random.Range(0.91f, 1.22f);
            AudioSource1.GetComponent<AudioSource>().Play();
        }
        if (myRandom == 2)
        {
            AudioSource1.GetComponent<AudioSource>().clip = AudioGaszenie2;
            AudioSource1.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
            AudioSource1.GetComponent<AudioSource>().Play();
        }

    }

    public virtual void pacSaund()
    {
        AudioSource3.GetComponent<AudioSource>().clip = SoundPac;
        AudioSource3.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
        AudioSource3.GetComponent<AudioSource>().volume = pacValue / 20;
        AudioSource3.GetComponent<AudioSource>().Play();
    }

    public virtual void SzkloPeka()
    {
        // Yields 1 or 2, picking one of the two glass clips with equal chance.
        var myRandom = Random.Range(1, 3); // odwrotnie do int

        if (myRandom == 1)
        {
            AudioSource2.GetComponent<AudioSource>().clip = SoundSzklo;
            AudioSource2.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
            AudioSource2.GetComponent<AudioSource>().Play();
        }
        if (myRandom == 2)
        {
            AudioSource2.GetComponent<AudioSource>().clip = SoundSzklo2;
            AudioSource2.GetComponent<AudioSource>().pitch = Random.Range(0.87f, 1.32f);
            AudioSource2.GetComponent<AudioSource>().Play();
        }
    }

    public virtual void JestBoom1Akcja()
    {
        AudioSource1.GetComponent<AudioSource>().clip = SoundBoom1;
        // A narrower pitch range than the other sounds keeps the explosion close to its recorded
        // pitch.
        AudioSource1.GetComponent<AudioSource>().pitch = Random.Range(0.97f, 1.12f);
        AudioSource1.GetComponent<AudioSource>().Play();

        // SendMessage needs a Shake2 method on a component of kamKontroler; with the default
        // options Unity logs an error if none receives it.
        kamKontroler.SendMessage("Shake2");

    }

    /// <summary>
    /// Read at indices 0 to 2 in Awake and the death coroutine.
    /// </summary>
    public GameObject[] kosci;

}
