using UnityEngine;
using System.Collections;

/// <summary>
/// Reads back what Save wrote. A missing key loads as 0 or false, and an array that was never
/// saved loads as null, which Org.Awake and Achiv.Awake take as the first run.
/// </summary>
public class Load
{
	public static int LoadInt(string key) {
		return PlayerPrefs.GetInt(key, 0);
	}

	public static float LoadFloat(string key) {
		return PlayerPrefs.GetFloat(key, 0);
	}

	public static bool LoadBool(string key) {
		return PlayerPrefs.GetInt(key, 0) == 1;
	}

	public static bool[] LoadBoolArray(string key) {
		if (!PlayerPrefs.HasKey(key)) return null;
		string znaki = PlayerPrefs.GetString(key);
		bool[] wynik = new bool[znaki.Length];
		for (int i = 0; i < znaki.Length; i++) wynik[i] = znaki[i] == '1';
		return wynik;
	}

	public static int[] LoadIntArray(string key) {
		if (!PlayerPrefs.HasKey(key)) return null;
		string tekst = PlayerPrefs.GetString(key);
		if (tekst.Length == 0) return new int[0];
		string[] liczby = tekst.Split(',');
		int[] wynik = new int[liczby.Length];
		for (int i = 0; i < liczby.Length; i++) wynik[i] = int.Parse(liczby[i]);
		return wynik;
	}
}
