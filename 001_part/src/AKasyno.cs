/*
 * Counts the static partkile down by one each second, never below zero, through a loop in which
 * PartikleA waits and decrements, and P1 via P2 starts it again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AKasyno : MonoBehaviour {
public static int partkile;
public static int idAudio;
public static float idPitch = 0.9f;

public static float Obr;



	// Use this for initialization
	public virtual void Start () {
	StartCoroutine(PartikleA());
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	
	
	public virtual IEnumerator PartikleA(){
		
		yield return new WaitForSeconds(1.0f);
		if(partkile>0){partkile--;}
		P1();

	}
	
	
	public virtual void P1(){
	P2();
	}
	
	public virtual void P2(){
	
	StartCoroutine(PartikleA());
	
	}
	
}
