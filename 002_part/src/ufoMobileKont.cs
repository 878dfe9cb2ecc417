/*
 * Runs a UFO sequence that lowers DzilkoObj and then swings side to side with iTween while
 * sinking. Each frame it copies its position to Org.PozYou, and it steers the camera target. Each
 * finished swing reports to Dalej2, which starts the opposite swing and counts it. After dystans
 * swings, or on touching a Wo trigger, SpamujYou spawns a new Player at its position, hands camera
 * and touch input to it and removes the UFO. Objects entering on layer 8 or 17 are deactivated.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ufoMobileKont : MonoBehaviour
{
	private Transform trans;
	public bool wykonuj;
	public bool opoz;
	public bool Przekzuj;
	public bool Lewo;
	public AudioClip LataAudio;
	public int s;
	public int ss;
	public int LiczbaPrzesuwan;
	public GameObject DzilkoObj;
	public dzialkoTest Skryptt;
	public GameObject KamTarget;
	public AudioClip AudioLaser;
	public GameObject Glow;
	public GameObject Ludek;
	public LozkoUfo LozkoUfoSkr;
	public int dystans;
	
	// Use this for initialization
	public virtual void Start ()
	{
		// DzilkoObj starts at y -0.03, the same value SpamujYou restores before leaving; Kurtyba
		// later lowers it to -0.7.
		DzilkoObj.transform.localPosition = new Vector3(DzilkoObj.transform.localPosition.x, -0.03f, DzilkoObj.transform.localPosition.z); 
		trans = gameObject.transform;
		KamTarget = Org.instance.kam00;
		StartCoroutine (PrzelzPoz ());
		StartCoroutine (Kurtyba ());
		// dystans is the swing count that ends the ride: 5 normally, 15 with ExtraUfo.
		if(Org.instance.ExtraUfo == false)
			dystans = 5;
		else{
			dystans = 15;
			Org.instance.UfoByloUzyte = true;
		}
	}
	
	public virtual System.Collections.IEnumerator Kurtyba ()
	{
		Org.instance.JestUfo = true;
		yield return new WaitForSeconds(0.5f);
		Glow.SetActive(false);
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo (DzilkoObj, iTween.Hash ("y", -0.7f, "islocal", true, "time", 1, "easetype", "easeInOutQuad")); 
		yield return null;
		// The first swing goes left; every later swing is started from Dalej2.
		HopsL();
	}

	public virtual void Update ()
	{
	}

	public virtual IEnumerator PrzelzPoz ()
	{
		var prawda = true;
		Przekzuj = true;
		Org.instance.KamSkr.targetTrans = gameObject.transform;
		Org.instance.odlGPow = 7;
		// Loops until SpamujYou clears Przekzuj, which also keeps Dalej2 from starting further
		// swings.
		while(Przekzuj == prawda){
			Org.PozYou = trans.position;
			yield return null;
		}
	}
	
	public virtual void On_Swipe( Gesture gesture)
	{
	}
	
	public virtual void On_TouchDown( Gesture gesture)
	{
		Skryptt.Obracaj(gesture.startPosition,gesture.position);
	}
	
	public virtual IEnumerator Opoznienie ()
	{
		opoz = true; 
		yield return new WaitForSeconds (0.5f); 
		opoz = false;
	} 

	public virtual void HopsL ()
	{
		// pozX sets wykonuj on every tween step, so a call made while a swing runs is ignored;
		// Dalej2 clears it when the swing ends.
		if (wykonuj == false) {
			var PozructY = trans.localPosition.y;
			var PozructX = trans.localPosition.x;
			var PozructZ = trans.localEulerAngles.z;
			// Both tweens last 5 s: x ends at 0.8 and then calls Dalej2, while y sinks 5 units
			// below where this swing began.
			iTween.ValueTo (gameObject, iTween.Hash ("from", PozructX, "to", 0.8f, "onupdate", "pozX", "time", 5, "easetype", "spring", "oncomplete", "Dalej2"));
			iTween.ValueTo (gameObject, iTween.Hash ("from", PozructY, "to", PozructY - 5, "onupdate", "pozY", "time", 5, "easetype", "easeInOutQuad"));
			iTween.Stop (KamTarget);
			iTween.MoveTo (KamTarget, iTween.Hash ("x", 0.4f, "y", -2, "islocal", true, "time", 5, "easetype", "easeInOutQuad"));
			Lewo = true;
		}
	}

	public virtual void HopsR ()
	{
		if (wykonuj == false) {
			var PozructY = trans.localPosition.y;
			var PozructX = trans.localPosition.x;
			var PozructZ = trans.localEulerAngles.z;
			iTween.ValueTo (gameObject, iTween.Hash ("from", PozructX, "to", -1, "onupdate", "pozX", "time", 5, "easetype", "spring", "oncomplete", "Dalej2"));
			iTween.ValueTo (gameObject, iTween.Hash ("from", PozructY, "to", PozructY - 5, "onupdate", "pozY", "time", 5, "easetype", "easeInOutQuad"));
			iTween.Stop (KamTarget);
			iTween.MoveTo (KamTarget, iTween.Hash ("x", -0.2f, "y", -2, "islocal", true, "time", 5, "easetype", "easeInOutQuad"));
			Lewo = false;
		}
	}

	public virtual IEnumerator SpamujYou ()
	{
		// Clearing Przekzuj before the first yield stops a later Wo trigger or Dalej2 check from
		// starting this coroutine again; stopping gameObject's tweens cancels the swing Dalej2 has
		// just begun.
		Przekzuj = false;
		iTween.Stop(gameObject);
		iTween.Stop (KamTarget);
		iTween.MoveTo (KamTarget, iTween.Hash ("x", 0, "y", 0, "islocal", true, "time", 1, "easetype", "easeInOutQuad"));
		iTween.MoveTo (Ludek, iTween.Hash ("y", 0, "islocal", true, "time", 0.5f, "easetype", "easeInOutQuad"));

		yield return new WaitForSeconds (0.5f);
		iTween.Stop (KamTarget);
		var PozY = trans.localPosition.y;
		iTween.ValueTo (gameObject, iTween.Hash ("from", PozY, "to", PozY+0.2f, "onupdate", "pozY", "time", 0.7f, "easetype", "easeInOutQuad"));
		yield return new WaitForSeconds (0.4f);
		iTween.MoveTo (DzilkoObj,iTween.Hash ("y",-0.03f,"islocal",true,"time",0.5f,"easetype","easeInOutQuad"));
		iTween.Stop(KamTarget);
		yield return new WaitForSeconds(0.5f);
		// The new player appears at the UFO's x and y with z forced to 0, and the lines below
		// point Org.instance's player, touch and camera references at it.
		GameObject playNew =  Instantiate (Org.instance.Player, new Vector3 (trans.position.x, trans.position.y, 0), trans.rotation) as GameObject;
		Glow.SetActive(true);
		Org.instance.PlayerWgrze = playNew;
		Org.instance.PlayerInG = playNew.transform;
		Org.instance.touch.Player = playNew.GetComponent(typeof(You)) as You;
		Org.instance.KamSkr.targetTrans = playNew.transform;
		playNew.SendMessage("Odradzanie2");
		Org.instance.TouchObj.SetActive(true);
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);
		Org.instance.odlGPow = 5;
		yield return new WaitForSeconds(3);
		PozY = trans.localPosition.y;
		iTween.ValueTo (gameObject, iTween.Hash ("from", PozY, "to", PozY+2, "onupdate", "pozY", "time", 1, "easetype", "easeInOutQuad"));
		yield return new WaitForSeconds(1);
		// Destroy is deferred to frame end, so the cleanup below still runs.
		Destroy(gameObject);
		Org.instance.JestUfo = false;
		if(Org.instance.UfoKontGame != null){
			Destroy(Org.instance.UfoKontGame);
			Org.instance.ObslMenuS.MaterialUfo.mainTexture = null;
			Resources.UnloadAsset(Org.instance.AtlasUfoText);
		}
	}

	public virtual void SprawdzCzySpamowac ()
	{
		var prawda = true;
		// Example: with dystans 5, the fifth Dalej2 call raises LiczbaPrzesuwan to 5 and starts
		// SpamujYou.
		if(LiczbaPrzesuwan >= dystans && Przekzuj == prawda){
			StartCoroutine(SpamujYou());
		}
	}

	public virtual void rownaj ()
	{
		var PozructZ = trans.localEulerAngles.z;
		if (Lewo == false) {
			iTween.ValueTo (gameObject, iTween.Hash ("from", PozructZ, "to", 0, "onupdate", "rotZ", "time", 1, "easetype", "easeOutQuad"));
		} else {
			// ValueTo interpolates the raw number, so when Lewo is set the target is 360: from 350
			// this turns 10 degrees instead of 350 back to 0.
			iTween.ValueTo (gameObject, iTween.Hash ("from", PozructZ, "to", 360, "onupdate", "rotZ", "time", 1, "easetype", "easeOutQuad"));
		}
	}


	public virtual void Dalej2 ()
	{
		var prawda = true;
		wykonuj = false;
		// The next swing goes opposite to the one just finished; with Przekzuj false, neither
		// branch runs.
		if (Lewo == prawda && Przekzuj == prawda) {
			HopsR ();
		} else if (Lewo == false && Przekzuj == prawda) {
			HopsL ();
		}
		LiczbaPrzesuwan++;
		SprawdzCzySpamowac();
	}

	public virtual void rotZ (float X)
	{
		float p = X;
		trans.localEulerAngles = new Vector3 (trans.localEulerAngles.x, trans.localEulerAngles.y, p);
	}

	public virtual void pozX (float X)
	{
		float p = X;
		trans.localPosition = new Vector3 (p, trans.localPosition.y, trans.localPosition.z);
		wykonuj = true;
	}

	public virtual void pozY (float X)
	{
		float p = X;
		trans.localPosition = new Vector3 (trans.localPosition.x, p, trans.localPosition.z);
	}

	public virtual void OnTriggerEnter (Collider other) {
		var prawda = true;
		// && binds before ||, so this matches layer 8 or layer 17.
		if(other.gameObject.layer == 8 && other.gameObject.layer != 16 || other.gameObject.layer == 17){ 
			s++;
			// The crunch plays at most every third pickup: at s 3 it plays and ss becomes 3, at 4
			// and 5 it is silent, and at 6 it plays again.
			if(ss+3 <= s){
				ss = s;
				Org.instance.SoundChrupp();
			}
			other.gameObject.SetActive(false);
		}
		else if(other.gameObject.tag == "Wo" && Przekzuj == prawda){
		   	StartCoroutine(SpamujYou());
			Org.instance.JestUfo = false;
		}
	}
}
