/*
 * Plays the scene's one-shot sound effects and runs the player death and respawn sequence. Other
 * code raises static bool flags such as JestBoom1, szklo or zabityLudek. Update polls these flags
 * once per frame, clears each one that is set and calls its handler. Each handler loads a clip
 * into one of three shared AudioSource objects and gives it a random pitch. Static fields also
 * share positions such as XYPlayer and KamPozXY. Awake must run before the first death, because it
 * finds the spawn point and hides the bone objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Organizer : MonoBehaviour
{
	/// <summary>
	/// Awake finds this by name, and the respawn coroutine places each new player at its position
	/// and rotation.
	/// </summary>
	public static Transform SpawnPosition;
	public static float KontrolX;
	public static bool Fire;
	public static bool Jump;
	public static Vector3 XYPlayer;
	public static Vector3 KamPozXY;
	public Transform Kam;
	public static Vector3 pozKropki;
	public static bool dotykany;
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
	public static bool szklo;
	public static bool pac;
	public static float pacValue;
	public static bool gaszeniePlomieni;
	public static bool fireRobot;
	/// <summary>
	/// The coin handler and the robot explosion handler share this counter to alternate between two
	/// AudioSources. At 0, the next sound goes to the first source of the pair.
	/// </summary>
	float roboExploLiczenie;
	public static bool roboExplo;
	public static bool zebranyMoneta;
	public static bool LudekPeka;
	public static bool zabityLudek;
	public AudioListener myAudioList;
	public static bool LudekWPrawo;
	public static float idzie;
	public GameObject[] kosci;

	public virtual void Awake()
	{
		// GameObject.Find returns null when no object is named spawnerStart, and reading
		// .transform then throws. kosci also needs at least three entries.
		Application.targetFrameRate = 100;
		SpawnPosition = GameObject.Find("spawnerStart").transform;
		kosci[0].SetActive(false);
		kosci[1].SetActive(false);
		kosci[2].SetActive(false);
	}

	public virtual void Update()
	{
		// Each flag is read once per frame, so raising the same flag several times in one frame
		// plays only one sound.
		bool flag = true;
		KamPozXY = Kam.position;
		if ((JestBoom1 == flag))
		{
			JestBoom1Akcja();
			JestBoom1 = false;
		}
		if ((szklo == flag))
		{
			szklo = false;
			SzkloPeka();
		}
		if ((pac == flag))
		{
			pac = false;
			pacSaund();
		}
		if ((gaszeniePlomieni == flag))
		{
			gaszeniePlomieni = false;
			GaszenieAudio();
		}
		if ((fireRobot == flag))
		{
			fireRobot = false;
			RobotFireSound();
		}
		if ((roboExplo == flag))
		{
			roboExplo = false;
			StartCoroutine(RoboExplo());
		}
		if ((zebranyMoneta == flag))
		{
			zebranyMoneta = false;
			ZostalaZebranaMoneta();
		}
		if ((LudekPeka == flag))
		{
			LudekPeka = false;
			LudekPekazRobota();
		}
		if ((zabityLudek == flag))
		{
			zabityLudek = false;
			StartCoroutine(LudekZostalZabity());
		}
	}

	/// <summary>
	/// Shows three bone objects at the last stored player position and keeps the AudioListener on
	/// for one second. It then spawns a new player at the spawn point and hides the bones four
	/// seconds later, five seconds after the start.
	/// </summary>
	public virtual IEnumerator LudekZostalZabity()
	{
		myAudioList.enabled = true;
		kosci[0].SetActive(true);
		kosci[1].SetActive(true);
		kosci[2].SetActive(true);
		kosci[0].transform.position = XYPlayer;
		kosci[1].transform.position = XYPlayer;
		kosci[2].transform.position = XYPlayer;
		yield return new WaitForSeconds(1);
		myAudioList.enabled = false;
		GameObject PlayerNew = ((GameObject)(Instantiate(Player, SpawnPosition.position, SpawnPosition.rotation)));
		PlayerNew.name = "PlayerKont";
		yield return new WaitForSeconds(4);
		kosci[0].SetActive(false);
		kosci[1].SetActive(false);
		kosci[2].SetActive(false);
	}

	public virtual void LudekPekazRobota()
	{
		AudioSource3.GetComponent<AudioSource>().clip = audioLudekPeka;
		AudioSource3.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
		AudioSource3.GetComponent<AudioSource>().volume = 1;
		AudioSource3.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// The first coin after a reset plays on AudioSource3. The next coin plays on AudioSource2 and
	/// resets the counter, so two coins close together do not restart the same source.
	/// </summary>
	public virtual void ZostalaZebranaMoneta()
	{
		roboExploLiczenie += 1;
		if ((roboExploLiczenie == 1))
		{
			AudioSource3.GetComponent<AudioSource>().clip = audioMoneta;
			AudioSource3.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
			AudioSource3.GetComponent<AudioSource>().volume = 1;
			AudioSource3.GetComponent<AudioSource>().Play();
		}
		if ((roboExploLiczenie > 1))
		{
			roboExploLiczenie = 0;
			AudioSource2.GetComponent<AudioSource>().clip = audioMoneta;
			AudioSource2.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
			AudioSource2.GetComponent<AudioSource>().volume = 1;
			AudioSource2.GetComponent<AudioSource>().Play();
		}
	}

	/// <summary>
	/// Trace: the counter goes from 0 to 1 and the sound plays on AudioSource2. A second explosion
	/// within the next second makes it 2, plays on AudioSource1 and resets the counter to 0.
	/// </summary>
	public virtual IEnumerator RoboExplo()
	{
		roboExploLiczenie += 1;
		if ((roboExploLiczenie == 1))
		{
			AudioSource2.GetComponent<AudioSource>().clip = SoundroboExplo;
			AudioSource2.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
			AudioSource2.GetComponent<AudioSource>().Play();
		}
		if ((roboExploLiczenie > 1))
		{
			roboExploLiczenie = 0;
			AudioSource1.GetComponent<AudioSource>().clip = SoundroboExplo;
			AudioSource1.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
			AudioSource1.GetComponent<AudioSource>().Play();
		}
		// After one second the counter is set back to 0, so a later single explosion starts on
		// AudioSource2 again. This also resets the count that the coin handler uses.
		yield return new WaitForSeconds(1);
		roboExploLiczenie = 0;
	}

	public virtual void RobotFireSound()
	{
		AudioSource2.GetComponent<AudioSource>().clip = SoundfireRobot;
		AudioSource2.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
		AudioSource2.GetComponent<AudioSource>().Play();
	}

	public virtual void GaszenieAudio()
	{
		// Random.Range with int bounds excludes the upper bound, so los is 1 or 2 and exactly one
		// of the two clips plays.
		var los = UnityEngine.Random.Range(1, 3);
		if ((los == 1))
		{
			AudioSource1.GetComponent<AudioSource>().clip = AudioGaszenie1;
			AudioSource1.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.91f, 1.22f);
			AudioSource1.GetComponent<AudioSource>().Play();
		}
		if ((los == 2))
		{
			AudioSource1.GetComponent<AudioSource>().clip = AudioGaszenie2;
			AudioSource1.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
			AudioSource1.GetComponent<AudioSource>().Play();
		}
	}

	public virtual void pacSaund()
	{
		AudioSource3.GetComponent<AudioSource>().clip = SoundPac;
		AudioSource3.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
		// Volume scales with pacValue: a pacValue of 10 gives 0.5, and 20 gives full volume.
		AudioSource3.GetComponent<AudioSource>().volume = (pacValue / 20);
		AudioSource3.GetComponent<AudioSource>().Play();
	}

	public virtual void SzkloPeka()
	{
		var los = UnityEngine.Random.Range(1, 3);
		if ((los == 1))
		{
			AudioSource2.GetComponent<AudioSource>().clip = SoundSzklo;
			AudioSource2.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
			AudioSource2.GetComponent<AudioSource>().Play();
		}
		if ((los == 2))
		{
			AudioSource2.GetComponent<AudioSource>().clip = SoundSzklo2;
			AudioSource2.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.87f, 1.32f);
			AudioSource2.GetComponent<AudioSource>().Play();
		}
	}

	public virtual void JestBoom1Akcja()
	{
		AudioSource1.GetComponent<AudioSource>().clip = SoundBoom1;
		AudioSource1.GetComponent<AudioSource>().pitch = UnityEngine.Random.Range(0.97f, 1.12f);
		AudioSource1.GetComponent<AudioSource>().Play();
		// SendMessage needs a Shake2 method on some component of kamKontroler, or Unity logs an
		// error by default.
		kamKontroler.SendMessage("Shake2");
	}
}
