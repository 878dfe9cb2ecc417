/*
 * Shows a tutorial overlay with no hand or arrow, animated by iTween with time scale ignored.
 * AnimStart shrinks Calosc and springs this object to 1.2 scale. dalej runs a 0.3 s timer that
 * ends in Dalej1, which only stops tweens, so nothing loops. OnClick shrinks the overlay,
 * deactivates it in koniec and sends SlowMoOutFunc3 to OrgObj.
 */
using System;
using UnityEngine;
using System.Collections;
[System.Serializable]
public class tutorial3 : MonoBehaviour {
public GameObject Calosc;
public GameObject ASpurce;
public AudioClip Sound1;
public AudioClip Sound2;
public bool test;
 public GameObject OrgObj;
 public GameObject tlo;
public virtual void Start(){
}
public virtual void Update (){
}
public virtual void AnimStart() {
iTween.Stop(gameObject);
Calosc.transform.localScale = new Vector3(0.1f,0.1f,0.1f);

tlo.SetActive(true);

Hashtable ht = new Hashtable();
    ht.Add ("x",1.2f);
    ht.Add ("y",1.2f);
	ht.Add("time",0.4f);
	ht.Add("islocal",true);
	ht.Add("easetype", "spring");
	ht.Add("ignoretimescale",true);
	ht.Add("oncomplete","dalej");
	iTween.ScaleTo(gameObject, ht );
}

public virtual void dalej() {
    
 
    
   Hashtable ht = new Hashtable();
   ht.Add ("from",0);
   ht.Add ("to",8);
   ht.Add ("time", 0.3f);
	ht.Add("onupdate", "value1");
	ht.Add ("oncomplete", "Dalej1");
	ht.Add ("ignoretimescale", true);
	iTween.ValueTo( gameObject, ht );

}
public virtual void Dalej1() {
iTween.Stop(gameObject);
}

public virtual void Dalej2() {
}


public virtual void AnimEnd() {

bool tr = true;

iTween.Stop(gameObject);    
  
// The shrink and the deactivation after it happen only while Calosc is active. The tlo background
// is hidden either way.
if(Calosc.activeSelf == tr)
{
 Hashtable ht = new Hashtable();
    ht.Add ("x",0.1f);
    ht.Add ("y",0.1f);
	ht.Add("time",0.4f);
	ht.Add("islocal",true);
	ht.Add("easetype", "spring");
	ht.Add("ignoretimescale",true);
	ht.Add("oncomplete","koniec");
	iTween.ScaleTo(gameObject, ht );  
}

tlo.SetActive(false);
}

public virtual void koniec() {
    gameObject.SetActive(false);
}


/// <summary>
/// Receives dalej's onupdate callback. The value goes unused.
/// </summary>
public virtual void value1( float x  ){
	}

public virtual void OnClick() {
AnimEnd();
OrgObj.SendMessage("SlowMoOutFunc3");
    
}
    
    
    
public virtual void Main () {
}
}
