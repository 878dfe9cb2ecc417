/*
 * Handles a pickup that, once teraz is set, attaches to the player while their dopalacz is on and
 * breaks when it ends. Update calls Lece every frame. The first qualifying frame does a one-time
 * attach, and later frames grow lunaSprite. Dostalem reports the break to skrCos_W, plays the
 * explosion and destroys the object.
 */
using UnityEngine;
using System;

[Serializable]
public class wanna : MonoBehaviour
{

	public GameObject kolidery1;
	public GameObject kolidery2;
	public GameObject kolidery3;
	public You Player;
	public Transform PlayTr;
	public bool teraz;
	public bool wylaczK;
	public GameObject skr;
	public Transform luna;
	public tk2dSprite lunaSprite;
	public GameObject bombCosOb;
	public bombCos bombCosS;
	public GameObject audioS4;
	public AudioClip SoundSff;
	public AudioClip ExploSund;
	public bool reset;
	private Vector3 startPoz;
	private Vector3 startRot;
	private Transform trans;
	public virtual void  Awake (){
		audioS4 = GameObject.Find("ASource5_bonusy");
		this.skr = GameObject.Find("skrCos_W");
		trans = this.gameObject.transform;
	}
	public virtual void  Update (){
		Lece();
	}
	public virtual void  Lece (){
		bool uu = false;
		if((teraz	==	true))	{
			if((wylaczK	==	false	&&	Player.dopalacz	&&	!Org.wKasynie))	{
				for (int i = 0; i <= Achiv.instance.WylosowaneMis.Length -1; i ++){
					// uu limits mission 13 progress to one step per attach, even if 13 appears
					// more than once in WylosowaneMis.
					if((Achiv.instance.WylosowaneMis[i] == 13	&&	Achiv.instance.MisjeDoOsiag[13] == false	&&	uu == false))	{
						Mision13();
						uu = true;
					}
				}
				// wylaczK makes this block run once. The colliders are disabled and the body is
				// made kinematic so it rides at the player's origin.
				wylaczK = true;
				kolidery1.SetActive(false);
				kolidery2.SetActive(false);
				kolidery3.SetActive(false);
				GetComponent<Rigidbody>().isKinematic = true;
				trans.parent = PlayTr;
				trans.localPosition = new Vector3(0,0,0);
				luna.rotation = PlayTr.rotation;
				audioS4.GetComponent<AudioSource>().clip = SoundSff;
				audioS4.GetComponent<AudioSource>().pitch = 1;
				audioS4.GetComponent<AudioSource>().Play();
			}
			if((lunaSprite.scale.y	<	9f))	{
				lunaSprite.scale = new Vector2(lunaSprite.scale.x,lunaSprite.scale.y	+	(4f	*	Time.deltaTime));
			}
			// This can fire without the attach having run, when teraz is set while dopalacz is
			// already off.
			if((Player.dopalacz	==	false	||	Player.WRakiecie))	{
				Dostalem();
			}
		}
	}
	public virtual void  Dostalem (){
		this.skr.SendMessage("Rozbity",trans.position);
		audioS4.GetComponent<AudioSource>().clip = ExploSund;
		audioS4.GetComponent<AudioSource>().pitch = 1;
		audioS4.GetComponent<AudioSource>().Play();
		Destroy(this.gameObject);
	}
	public virtual void  Mision13 (){
		Org.instance.Mision13 ++;
		// Ten increments mark mission 13 as reached and save the flags.
		if((Org.instance.Mision13	>=	10))	{
			Achiv.instance.MisjeDoOsiag[13] = true;
			Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}
	}}
