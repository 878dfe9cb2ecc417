/*
 * Start stores instance; test adds 1 to its liczba, so Start must run first.
 */
using UnityEngine;

[System.Serializable]
public class statTest : MonoBehaviour {
	
	public float liczba;
	
	static public statTest instance;
	
	void Start () {
		instance = this;
	}
	
	public static void test () {
		instance.liczba = instance.liczba + 1;
	}
}
