using UnityEngine;
using System.Collections;

/// <summary>
/// Writes the game's saved state to PlayerPrefs. A bool is kept as the int 1 or 0; an array is
/// kept as one string, a bool array as a row of '1' and '0', an int array as numbers between
/// commas. Load reads them back.
/// </summary>
public class Save
{
	public static void SaveInt(string key, int value) {
		PlayerPrefs.SetInt(key, value);
	}

	public static void SaveFloat(string key, float value) {
		PlayerPrefs.SetFloat(key, value);
	}

	public static void SaveBool(string key, bool value) {
		PlayerPrefs.SetInt(key, value ? 1 : 0);
	}

	public static void SaveBoolArray(string key, bool[] value) {
		char[] znaki = new char[value.Length];
		for (int i = 0; i < value.Length; i++) znaki[i] = value[i] ? '1' : '0';
		PlayerPrefs.SetString(key, new string(znaki));
	}

	public static void SaveIntArray(string key, int[] value) {
		string[] liczby = new string[value.Length];
		for (int i = 0; i < value.Length; i++) liczby[i] = value[i].ToString();
		PlayerPrefs.SetString(key, string.Join(",", liczby));
	}
}
