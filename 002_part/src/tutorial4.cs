/*
 * Pops a tutorial panel in and out with iTween: AnimStart shrinks Calosc, shows tlo and springs
 * this object up while TelKont rocks; AnimEnd or OnClick shrinks it back, and the koniec callback
 * deactivates it once the shrink ends.
 */
using System;
using UnityEngine;

[Serializable]
public class tutorial4 : MonoBehaviour
{
	public GameObject Calosc;
	public GameObject TelKont;
	public GameObject ASpurce;
	public AudioClip Sound1;
	public AudioClip Sound2;
	public bool test;
	public GameObject OrgObj;
	public GameObject tlo;

	// Use this for initialization
	public virtual void Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		
	}

	public virtual void AnimStart () {
		// Stopping both targets first keeps an earlier open or close tween from running against
		// this one.
		iTween.Stop (TelKont);
		iTween.Stop (gameObject);
		Calosc.transform.localScale = new Vector3 (0.1f,0.1f,0.1f);
		tlo.SetActive(true);
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y",1.2f, "time", 0.4f,"islocal",true,"easetype","spring","ignoretimescale",true));
		// The pingpong loop rocks TelKont between its current angle and z -18 until AnimEnd stops
		// it.
		iTween.RotateTo(TelKont, iTween.Hash("z", -18, "time", 0.4f, "islocal", true, "easetype", "easeInOutQuad" ,"ignoretimescale",true, "looptype", "pingpong"));
	}

	public virtual void dalej () {
	}

	public virtual void Dalej1 () {
		iTween.Stop(gameObject);
	}

	public virtual void Dalej2 () {
	}

	public virtual void AnimEnd () {
		var nie =  true;
		iTween.Stop (TelKont);
		iTween.Stop (gameObject);
		// If Calosc is inactive no shrink runs, so koniec is never called and the object stays
		// active, while tlo is still hidden.
		if(Calosc.activeSelf == nie) {
			iTween.ScaleTo(gameObject, iTween.Hash("x", 0.1f, "y",0.1f, "time", 0.4f,"islocal",true,"easetype","spring","ignoretimescale",true,"oncomplete","koniec"));
		}
		tlo.SetActive(false);
	}

	public virtual void koniec () {
		gameObject.SetActive(false);
	}

	public virtual void value1 (float x) {
		
	}

	public virtual void OnClick () {
		AnimEnd ();
		OrgObj.SendMessage("SlowMoOutFunc3");


	}
	

}
