/*
 * Animates a tutorial overlay with iTween and ignores time scale, so it still moves while the game
 * is slowed. AnimStart shrinks Calosc and springs this object to full size. dalej then shows the
 * arrow, and Dalej1 loops a downward hand swipe through ValueTo timers whose completion calls
 * Dalej1 again. OnClick shrinks the overlay through AnimEnd, which deactivates it in koniec, and
 * sends SlowMoOutFunc3 to OrgObj.
 */
using System;
using UnityEngine;
using System.Collections;
[System.Serializable]
public class tutorial1 : MonoBehaviour {
public GameObject Calosc;
public GameObject Reka;
public GameObject Strzalka;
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
// Both tweens are stopped first so that a restart does not keep a running Dalej1 loop.
iTween.Stop(Reka);
iTween.Stop(gameObject);
Calosc.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
Reka.SetActive(false);
Strzalka.SetActive(false);

Hashtable ht = new Hashtable();
    ht.Add ("x",1);
    ht.Add ("y",1);
	ht.Add("time",0.4f);
	ht.Add("islocal",true);
	ht.Add("easetype", "spring");
	ht.Add("ignoretimescale",true);
	ht.Add("oncomplete","dalej");
	iTween.ScaleTo(gameObject, ht );
    
    tlo.SetActive(true);
}

public virtual void dalej() {
    
   Strzalka.SetActive(true); 
    
   Hashtable rt = new Hashtable();
   rt.Add ("from",0);
   rt.Add ("to",8);
   rt.Add ("time", 0.3f);
	rt.Add("onupdate", "value1");
	rt.Add ("oncomplete", "Dalej1");
	rt.Add ("ignoretimescale", true);
	iTween.ValueTo( gameObject, rt );
    
    
}
public virtual void Dalej1() {
    
iTween.Stop(Reka);
iTween.Stop(gameObject);    
  
    Reka.SetActive(true);  
    Reka.transform.localPosition = new Vector3(0,0,0);  
    
    // On each pass the hand jumps back to local origin and slides to y -33 in 0.4 s. The 0.8 s
    // timer below leaves a 0.4 s rest before the next pass.
    iTween.MoveTo(Reka, iTween.Hash("y",-33, "time",0.4f, "islocal",true, "easetype","linear","ignoretimescale",true));
    
    Hashtable ht = new Hashtable();
    ht.Add ("from",0);
    ht.Add ("to",8);
    ht.Add ("time", 0.8f);
	ht.Add("onupdate", "value1");
	ht.Add ("oncomplete", "Dalej1");
	ht.Add ("ignoretimescale", true);
	iTween.ValueTo( gameObject, ht );    

}

public virtual void Dalej2() {
}


public virtual void AnimEnd() {

bool tr = true;

iTween.Stop(Reka);
iTween.Stop(gameObject);    
  
// The shrink to 0.1, and koniec after it, happen only while Calosc is active.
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
/// Receives the ValueTo onupdate callbacks. The value is ignored, so those tweens serve only as
/// delays.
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
