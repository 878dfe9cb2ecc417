/*
 * Breaks apart a set of pieces: Awake stores each piece's starting local position and rotation,
 * Move, started from Update every frame, plays the blast once start is set, and Reset puts the
 * pieces back as kinematic and hides both effect objects. Every entry of Obj needs a Rigidbody and
 * objPart needs at least two entries.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class bombBank : MonoBehaviour
{
	public bool start = false;
	public GameObject[] Obj;
	public GameObject[] objPart;
	public Transform cel;
	public Vector3[] pozPocz;
	public Vector3[] pozPoczR;
	public GameObject skr;
	
	public GameObject kam;	
	public GameObject CamHGlob;
	
	public AudioClip Abomm;
	public GameObject ASurce2;
	
	public void Awake()
	{
		pozPocz = new Vector3[Obj.Length];
		pozPoczR = new Vector3[Obj.Length];
		for(int a = 0;a <= Obj.Length -1; a++)
		{
			pozPocz[a] = Obj[a].transform.localPosition;//PoczątkowyCh pozycji
			pozPoczR[a] = Obj[a].transform.localEulerAngles;//PoczątkowyCh rotacji
		}
	}
	
	public void Start () 
	{
		
	}
	
	public void Update () 
	{
		// A coroutine starts each frame, but only the first one that sees start true does
		// anything, since it clears the flag before yielding.
		StartCoroutine(Move());
	}
	
	public void Reset()//Resetowanie miejsca
	{
		
		for(int a = 0;a <= Obj.Length -1; a++)
		{
			Obj[a].transform.localPosition = pozPocz[a];
			Obj[a].transform.localEulerAngles = pozPoczR[a];
			Obj[a].GetComponent<Rigidbody>().isKinematic = true;
		}
		objPart[0].SetActive(false);
		objPart[1].SetActive(false);
	}
	
	public IEnumerator Move()//Ruch obiektów
	{
		bool a = true;
		if(start == a)
		{
			start = false;
			objPart[0].SetActive(true);
			// objPart[0] shows 0.3 seconds before the sound, objPart[1], the message and the push.
			yield return new WaitForSeconds(0.3f);
			
			ASurce2.GetComponent<AudioSource>().clip = Abomm;
			ASurce2.GetComponent<AudioSource>().pitch = 1;
			ASurce2.GetComponent<AudioSource>().Play();
			objPart[1].SetActive(true);
			skr.SendMessage("Rozbity",cel.position);//Wiadomosc do skrytpu
			for(int x = 0;x <= Obj.Length -1; x++)
			{
			
				Obj[x].GetComponent<Rigidbody>().isKinematic = false;//Wyłączenie kinematic
				Obj[x].GetComponent<Rigidbody>().AddExplosionForce(500,this.transform.position,6,1);
			}
		}
		
	}
	 
}
