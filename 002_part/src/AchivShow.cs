/*
 * Fills an achievement panel with fourteen fixed titles and descriptions, shows a cup on each
 * entry whose flag is set in the Achiv component's AchivMent array, and slides the panel in and
 * out. Awake builds the text arrays and finds the scene objects, Start hides three menu buttons
 * and animates the panel in, and Zamknij shows the buttons again, slides the panel down and
 * destroys it.
 */
using System;
using UnityEngine;
using System.Collections;
using Boo.Lang;

[Serializable]
public class AchivShow : MonoBehaviour
{
	public idAchiv[] AchivObj;
	public Achiv AchivSkr;
	public string[] tytyul;
	public string[] Opis;
	public GameObject napis1;
	public GameObject napis2;
	public GameObject napis3;

	public virtual void Awake()
	{
		// Both arrays have 14 entries, and Akrualizuj reads them and AchivMent at each AchivObj
		// index, so AchivObj must not be longer than 14 and AchivMent must cover every index it
		// uses.
		tytyul = new string[14];
		Opis = new string[14];
		tytyul[0] = "LIKE A TIGER";
		Opis[0] = "DEFEAT 3 POLICE OFFICERS IN A ROW";
		tytyul[1] = "ENTER THE DRAGON";
		Opis[1] = "DEFEAT 5 POLICE OFFICERS IN A ROW";
		tytyul[2] = "GOLD JUMPER";
		Opis[2] = "GET ALL MONEY CLEARED 3 TIMES IN A ROW";
		tytyul[3] = "DEMOLITION MASTER";
		Opis[3] = "DESTROY EVERYTHING AT THE CASINO";
		tytyul[4] = "THE GAMBLING GURU";
		Opis[4] = "BREAK THE BANK AT THE CASINO IN 5 SEC.";
		tytyul[5] = "THE GAMBLING PROBLEM";
		Opis[5] = "A REALLY LONG CASINO NIGHT";
		tytyul[6] = "FAST AND AGILE";
		Opis[6] = "GET TO THE 50TH FLOOR IN 60 SEC.";
		tytyul[7] = "LONG WAY HOME";
		Opis[7] = "GET TO THE 500TH FLOOR";
		tytyul[8] = "SO LUCKY";
		Opis[8] = "BREAK THE BANK 5 TIMES";
		tytyul[9] = "GOOD FORTUNE";
		Opis[9] = "BREAK THE BANK 10 TIMES";
		tytyul[10] = "THE BIGGEST CASINO WINNER";
		Opis[10] = "BREAK THE BANK 15 TIMES";
		tytyul[11] = "GIANT POWER";
		Opis[11] = "MAKE SOME MESS WHILE BEING A GREEN GIANT";
		tytyul[12] = "KLEPTOMANIAC";
		Opis[12] = "GET 10 TV SETS IN A SINGLE RUN";
		tytyul[13] = "DEEP FREEZE FREAK OUT";
		Opis[13] = "TAKE A BATH WITH AN ICE CUBE";
		AchivSkr = GameObject.Find("Achivmenty").GetComponent<Achiv>();
		napis1 = GameObject.Find("BtnMoreGames");
		napis2 = GameObject.Find("BtnRate");
		napis3 = GameObject.Find("BtnStats");
	}

	public virtual void Start()
	{
		Akrualizuj();
		napis1.SetActive(false);
		napis2.SetActive(false);
		napis3.SetActive(false);
		// The panel is put at local y 0 first, so the elastic tween always rises from the same
		// spot to 2.773698. Ignoring the timescale keeps it moving even when Time.timeScale is
		// zero.
		int t = 0;
		Vector3 _t = gameObject.transform.localPosition;
		_t.y = t;
		gameObject.transform.localPosition = _t;
		iTween.MoveTo(gameObject, new Hash() { { "y", 2.773698f}, { "time", 2}, { "islocal", true}, { "easetype", "easeOutElastic"}, { "ignoretimescale", true}});
	}

	public virtual void Update()
	{

	}

	public virtual void Akrualizuj()
	{
		bool t = true;
		for(int i = 0; i <= AchivObj.Length - 1; i += 1)
		{
			AchivObj[i].tytul.text = tytyul[i];
			AchivObj[i].Opis.text = Opis[i];
			if(AchivSkr.AchivMent[i] == t)
				AchivObj[i].Puhar.SetActive(true);
			else
				AchivObj[i].Puhar.SetActive(false);
		}
	}

	/// <summary>
	/// Zamknij is a coroutine, so it must be run with StartCoroutine.
	/// </summary>
	public virtual IEnumerator Zamknij()
	{
		napis1.SetActive(true);
		napis2.SetActive(true);
		napis3.SetActive(true);
		iTween.MoveTo(gameObject, new Hash() { { "y", 0}, { "time", 0.4f}, { "islocal", true}, { "easetype", "easeInOutQuad"}, { "ignoretimescale", true} });
		// The wait matches the 0.4 s slide so the panel is destroyed only after it has moved.
		// UnloadUnusedAssets then unloads assets that are no longer referenced.
		yield return new WaitForSeconds(0.4f);
		UnityEngine.Object.Destroy(gameObject);
		Resources.UnloadUnusedAssets();
	}
}
