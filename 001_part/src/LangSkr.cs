/*
 * Drives a five-button language picker. On start it finds the scene's language holder and the
 * bottom-centre anchor, hides that anchor, and highlights the button for the stored language
 * index. Wyb recolours the five button backgrounds. The Wejscie coroutine records that the first
 * language choice has been made, shows the anchor again and removes the picker.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LangSkr : MonoBehaviour {

public LangSkrC LangSkrCC;
public GameObject AnchorSrodek;
public Color kolorZaz;
public Color kolorOdzn;
public UISprite BtnTlo1;
public UISprite BtnTlo2;
public UISprite BtnTlo3;
public UISprite BtnTlo4;
public UISprite BtnTlo5;
public int Wybrany;
	// Use this for initialization
	public virtual void  Start (){
	
// Both lookups go by scene object name, so the objects named LangObj and AnchorDolSrodek must
// exist when Start runs.
LangSkrCC = GameObject.Find("LangObj").GetComponent<LangSkrC> ();
	AnchorSrodek = GameObject.Find("AnchorDolSrodek");
AnchorSrodek.SetActive(false);

// The index comes from the static WybJezyk on LangSkrC, not from the instance found above.
Wybrany = LangSkrC.WybJezyk;
Wyb(Wybrany);

	}
	
	// Update is called once per frame

	public virtual void  Update (){
		
	}

	/// <summary>
	/// Index 0 to 4 gives button 1 to 5 kolorZaz and the other four kolorOdzn; for example, Wyb(2)
	/// highlights BtnTlo3. Any other value leaves every colour unchanged.
	/// </summary>
	public virtual void  Wyb ( int  i  ){
if(i ==0){
	BtnTlo1.color = kolorZaz;
	BtnTlo2.color = kolorOdzn;
	BtnTlo3.color = kolorOdzn;
	BtnTlo4.color = kolorOdzn;
BtnTlo5.color = kolorOdzn;
	}else if(i ==1){

	BtnTlo1.color = kolorOdzn;
	BtnTlo2.color = kolorZaz;
	BtnTlo3.color = kolorOdzn;
	BtnTlo4.color = kolorOdzn;
BtnTlo5.color = kolorOdzn;
BtnTlo5.color = kolorOdzn;
}else if(i ==2){

	BtnTlo1.color = kolorOdzn;
	BtnTlo2.color = kolorOdzn;
	BtnTlo3.color = kolorZaz;
	BtnTlo4.color = kolorOdzn;
BtnTlo5.color = kolorOdzn;
}else if(i ==3){

	BtnTlo1.color = kolorOdzn;
	BtnTlo2.color = kolorOdzn;
	BtnTlo3.color = kolorOdzn;
	BtnTlo4.color = kolorZaz;
BtnTlo5.color = kolorOdzn;
}else if(i ==4){

	BtnTlo1.color = kolorOdzn;
	BtnTlo2.color = kolorOdzn;
	BtnTlo3.color = kolorOdzn;
	BtnTlo4.color = kolorOdzn;
BtnTlo5.color = kolorZaz;
}

}
	
	public virtual IEnumerator  Wejscie (){

// Only the first entry sets the flag in memory and persists it under the key JezykPierwszyR; later
// entries skip the save.
if(Org.instance.ObslMenuS.JezykPierwszyR  == false){

	Org.instance.ObslMenuS.JezykPierwszyR = true;
	Save.SaveBool("JezykPierwszyR", true);


	}

AnchorSrodek.SetActive(true);
		// Waits 0.1 s after reactivating the anchor, then hides the picker at once and destroys
		// it.
		yield return new WaitForSeconds (0.1f);
		this.gameObject.SetActive(false);
		Destroy (this.gameObject);


	}

}
