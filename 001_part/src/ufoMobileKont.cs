/*
 * Drives a UFO that swings from side to side while sinking, then drops off a new player and rises
 * away. Start runs two coroutines: one writes the UFO position to Org.PozYou each frame while
 * Przekzuj is set, and the other plays the intro and starts the first swing. Each swing's iTween
 * oncomplete callback, Dalej2, queues the opposite swing and counts it. At dystans swings, or on a
 * trigger tagged Wo, SpamujYou spawns the player and destroys the UFO. SpamujYou clears Przekzuj
 * first and both callers check it, so the handover runs once.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class ufoMobileKont : MonoBehaviour
{

	private Transform trans;
	/// <summary>
	/// Set by pozX on a swing's first update and cleared in Dalej2, so HopsL or HopsR calls made
	/// during a swing are ignored.
	/// </summary>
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
	/// <summary>
	/// Number of completed swings before the handover: 5, or 15 when Org.instance.ExtraUfo is set.
	/// </summary>
	public int dystans;
	public virtual void  Start (){
		DzilkoObj.transform.locPosY(-0.03f);
		trans = transform;
		KamTarget = Org.instance.kam00;
		StartCoroutine(PrzelzPoz());
		StartCoroutine(Kurtyba());
		if(!Org.instance.ExtraUfo){
			dystans = 5;
		}else{
			dystans = 15;
			Org.instance.UfoByloUzyte = true;
		}
	}
	/// <summary>
	/// Marks a UFO as present, hides Glow after 0.5 s, lowers DzilkoObj to local y -0.7 and then
	/// begins the first swing to the left.
	/// </summary>
	public virtual IEnumerator  Kurtyba (){
		Org.instance.JestUfo = true;
		yield return new  WaitForSeconds (0.5f);
		Glow.SetActive(false);
		yield return new  WaitForSeconds (0.2f);
		iTween.MoveTo(DzilkoObj, iTween.Hash("y",-0.7f,"islocal",true,"time",1,"easetype", "easeInOutQuad"));
		yield return null;
		HopsL();
	}
	public virtual void  Update (){
	}

	public virtual IEnumerator  PrzelzPoz (){
		Przekzuj = true;
		Org.instance.KamSkr.targetTrans = transform.gameObject.transform;
		Org.instance.odlGPow = 7f; 
		while (Przekzuj){
			Org.PozYou = trans.position;
			yield return null;
		}
	}
	public virtual void  On_Swipe ( Gesture gesture  ){
	}
	public virtual void  On_TouchDown ( Gesture gesture  ){
		Skryptt.Obracaj(gesture.startPosition,gesture.position);
	}
	public virtual IEnumerator  Opoznienie (){
		opoz = true;
		yield return new  WaitForSeconds (0.5f);
		opoz = false;
	}
	public virtual void  HopsL (){
		if((!wykonuj)){
			float przeL = trans.localPosition.y;
			float prz = trans.localPosition.x;
			float rot = trans.localEulerAngles.z;
			// Swings to local x 0.8 over five seconds while the second tween sinks the UFO 5
			// units. With dystans 5, the UFO drops 25 units before the handover.
			iTween.ValueTo(gameObject, new Hashtable(){{"from", prz}, {"to",0.8f}, {"onupdate", "pozX"}, {"time",5},{"easetype", "spring"}, {"oncomplete", "Dalej2"}});   
			iTween.ValueTo(gameObject, new Hashtable(){{"from", przeL}, {"to",przeL - 5}, {"onupdate", "pozY"}, {"time",5},{"easetype", "easeInOutQuad"}});    
			iTween.Stop(KamTarget);
			iTween.MoveTo(KamTarget, iTween.Hash("x",0.4f,"y",-2,"islocal",true, "time", 5,"easetype", "easeInOutQuad"));
			Lewo = true;
		}
	}
	public virtual void  HopsR (){
		if((!wykonuj)){
			float przeL = trans.localPosition.y;
			float prz = trans.localPosition.x;
			float rot = trans.localEulerAngles.z;
			iTween.ValueTo(gameObject, new Hashtable() {{"from", prz}, {"to",-1}, {"onupdate", "pozX"}, {"time",5},{"easetype", "spring"}, {"oncomplete", "Dalej2"}});   
			iTween.ValueTo(gameObject, new Hashtable(){{"from", przeL}, {"to",przeL - 5}, {"onupdate", "pozY"}, {"time",5},{"easetype", "easeInOutQuad"}});    
			iTween.Stop(KamTarget);
			iTween.MoveTo(KamTarget, iTween.Hash("x",-0.2f,"y",-2,"islocal",true, "time", 5,"easetype", "easeInOutQuad"));
			Lewo = false;
		}
	}
	public virtual IEnumerator  SpamujYou (){
		Przekzuj = false;
		// Halts the swing that Dalej2 may just have queued, along with the sinking tween.
		iTween.Stop(gameObject);
		iTween.Stop(KamTarget);
		iTween.MoveTo(KamTarget, iTween.Hash("x",0,"y",0,"islocal",true,"time",1,"easetype","easeInOutQuad"));
		iTween.MoveTo(Ludek, iTween.Hash("y",0,"islocal",true,"time",0.5f,"easetype","easeInOutQuad"));
		yield return new  WaitForSeconds (0.5f);
		iTween.Stop(KamTarget);
		float przeL = trans.localPosition.y;
		iTween.ValueTo(gameObject, new Hashtable(){{"from", przeL}, {"to",przeL + 0.2f}, {"onupdate", "pozY"}, {"time",0.7f},{"easetype", "easeInOutQuad"}});   
		yield return new  WaitForSeconds (0.4f);
		iTween.MoveTo(DzilkoObj, iTween.Hash("y",-0.03f,"islocal",true,"time",0.5f,"easetype","easeInOutQuad"));
		iTween.Stop(KamTarget);
		yield return new  WaitForSeconds (0.5f);
		// The player spawns at the UFO position with z set to 0. It is registered with Org, the
		// touch handler and the camera before Odradzanie2 is sent.
		GameObject obslPlayera =  (GameObject)Instantiate(Org.instance.Player ,new Vector3(transform.position.x, transform.position.y,0), transform.rotation);
		Glow.SetActive(true);
		Org.instance.PlayerWgrze = obslPlayera;
		Org.instance.PlayerInG = obslPlayera.transform;
		Org.instance.touch.Player = (You) obslPlayera.GetComponent(typeof(You));
		Org.instance.KamSkr.targetTrans = obslPlayera.transform;
		 obslPlayera.SendMessage("Odradzanie2");
		Org.instance.TouchObj.SetActive(true);
		EasyTouch.SetOtherReceiverObject(Org.instance.TouchObj);
		Org.instance.odlGPow = 5f;
		yield return new WaitForSeconds(3f);
		float przeL2 = trans.localPosition.y;
		iTween.ValueTo(gameObject, new Hashtable(){{"from", przeL2}, {"to",przeL2 + 2}, {"onupdate", "pozY"}, {"time",1},{"easetype", "easeInOutQuad"}});
		yield return new  WaitForSeconds (1f);
		// Destroy takes effect at the end of the frame, so the cleanup below still runs in this
		// step.
		Destroy(gameObject);
		Org.instance.JestUfo = false;
		if (Org.instance.UfoKontGame != null){
			Destroy(Org.instance.UfoKontGame);
			Org.instance.ObslMenuS.MaterialUfo.mainTexture = null;
			Resources.UnloadAsset(Org.instance.AtlasUfoText);
		}
	}
	public virtual void  SprawdzCzySpamowac (){
		// Example: with dystans 5, the first swing ends with a count of 1, so the fifth completed
		// swing starts the handover.
		if((LiczbaPrzesuwan >= dystans	)	&&	(Przekzuj))	{
			StartCoroutine(SpamujYou());
		}
	}
	public virtual void  rownaj (){
		float rot = trans.localEulerAngles.z;
		if((!Lewo)){
			iTween.ValueTo(gameObject, new Hashtable(){{"from", rot}, {"to",0}, {"onupdate", "rotZ"}, {"time",1},{"easetype", "easeOutQuad"}});   
		}else{
			iTween.ValueTo(gameObject, new Hashtable(){{"from", rot}, {"to",360}, {"onupdate", "rotZ"}, {"time",1},{"easetype", "easeOutQuad"}});   
		}
	}
	public virtual void  Dalej2 (){
		wykonuj = false;
		// The next swing is queued before the count is checked, so the check can still cancel it.
		if((Lewo	&&	Przekzuj))	{
			HopsR();
		}else if((!Lewo && Przekzuj))	{
			HopsL();
		}
		LiczbaPrzesuwan ++;
		SprawdzCzySpamowac();
	}
	public virtual void  rotZ ( float X  ){
		trans.locRotEulZ(X);
	}
	public virtual void  pozX ( float X  ){
		trans.locPosX(X);
		wykonuj = true;
	}
	public virtual void  pozY ( float X  ){
		trans.locPosY(X);
	}
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(((other.gameObject.layer == 8 && other.gameObject.layer != 16) || (other.gameObject.layer == 17)))	{
			s ++;
			// The sound plays every third pickup: with ss at 0 it plays at s 3, then at 6 and 9.
			if((ss + 3 <= s))	{
				ss = s;
				Org.instance.SoundChrupp();
			}
			other.gameObject.SetActive(false);
		}else	if((((other.gameObject.tag	==	"Wo"))&&(Przekzuj)))	{
			StartCoroutine(SpamujYou());
		}
	}}
