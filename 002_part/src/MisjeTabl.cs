/*
 * Shows mission-completion progress as a bar, four stars and a rank label. Each rank level covers
 * 9 completions. The bar value is (completed − 9 × level) / 9, with level taken from
 * Achiv.LvlMision. Naliczaj adds one completion and animates the bar through iTween's valueF and
 * KoniecDodaw callbacks. A full bar raises the level, saves it and plays a star animation.
 */
using System.Collections;
using UnityEngine;
using Boo.Lang;

public class MisjeTabl : MonoBehaviour {
	public GameObject[] Gwiazdka;
	public UISlider prelPasek;
	public GameObject Partik;
	
	
	public  int iloscMisji ;
	public int IloscGw;
	public  Achiv AchivS;
	/// <summary>
	/// tempMis and temWykon are local copies of LvlMision and the completed count, set by Odswiez.
	/// Naliczaj and PrelOdswiez advance temWykon without writing it back to Achiv.
	/// </summary>
	public int tempMis;
	public float temWykon;
	public float prelTemp1;
	public float prelTemp2;
	public float PrelKoniec;
	
	public GameObject adObiekt;
	public AudioClip BonusSound;
	public AudioClip progresSound;
	public int iddd;
	public float LiczbaDoPrz;
	/// <summary>
	/// These defaults run at construction. Values serialized on the component can replace them.
	/// </summary>
	public MisjeTabl(){
		iloscMisji=36;
		IloscGw=4;
	}
	public UILabel StopienLeb;
	public string[] stopien;
	
	public virtual void Awake (){
		AchivS = (Achiv)GameObject.Find("Achivmenty").GetComponent(typeof(Achiv));
		stopien = new string[5];
		stopien[0] = "PUNCHING BAG";
		stopien[1] = "BEGINNER'S LUCK";
		stopien[2] = "RISING STAR";
		stopien[3] = "NINJA";
		stopien[4] = "BOSS";
		// Odswiez reads stopien through Gwiazdki, so the array has to be filled before this call.
		Odswiez();
		StopienLeb.text = stopien[AchivS.LvlMision];
	}
	public virtual void OnEnable (){
		Jezyk(Org.instance.ObslMenuS.WybranyJezyk);
	}
	
	/// <summary>
	/// Ids 0 to 4 each replace all five rank names. Any other id leaves the current names in place.
	/// LvlMision has to stay within 0 to 4 to index stopien.
	/// </summary>
	public virtual  void  Jezyk ( int id  ){
		if(id == 0){
			stopien[0]="PUNCHING BAG";
			stopien[1]="BEGINNER'S LUCK";
			stopien[2]="RISING STAR";
			stopien[3]="NINJA";
			stopien[4]="BOSS";
		}else if(id == 1){
			stopien[0]="Boxsack";
			stopien[1]="AnfĂ¤ngerglĂĽck";
			stopien[2]="Aufstrebender Stern";
			stopien[3]="NINJA";
			stopien[4]="BOSS";
		}else if(id == 2){
			stopien[0]="ĐśĐ°Đ»ŃŚŃ‡Đ¸Đş Đ´Đ»ŃŹ Đ±Đ¸Ń‚ŃŚŃŹ";
			stopien[1]="Đ’ĐµĐ·ĐµĐ˝Đ¸Đµ Đ˝ĐľĐ˛Đ¸Ń‡ĐşĐ°";
			stopien[2]="Đ’ĐľŃ\u0081Ń…ĐľĐ´ŃŹŃ‰Đ°ŃŹ Đ·Đ˛ĐµĐ·Đ´Đ°";
			stopien[3]="ĐťĐ¸Đ˝Đ´Đ·ŃŹ";
			stopien[4]="Đ‘ĐľŃ\u0081Ń\u0081";
		}else if(id == 3){
			stopien[0]="ĺ‡şć°”č˘‹";
			stopien[1]="ć–°ć‰‹çš„čż\u0090ć°”";
			stopien[2]="ć–°ć\u0098ź";
			stopien[3]="ĺżŤč€…";
			stopien[4]="é¦–é˘†";
		}else if(id == 4){
			stopien[0]="WOREK TRENINGOOWY";
			stopien[1]="FUKSIARZ";
			stopien[2]="WSCHODZÄ„CA GWIAZDA";
			stopien[3]="NINJA";
			stopien[4]="BOSS";
		}
		
		StopienLeb.text = stopien[AchivS.LvlMision];
	}
	/// <summary>
	/// PrelOdswiez uses the same count-and-map step as Naliczaj, but sets the bar at once, with no
	/// tween, sound or save.
	/// </summary>
	public virtual  void  PrelOdswiez (){
		
		float p=0;
		temWykon=temWykon+1;
		
		
		
		if(AchivS.LvlMision==0){
			// temWykon is a float, so this is real division. For example, level 2 with 22
			// completions gives (22 − 18) / 9 ≈ 0.44.
			p=temWykon/9 ;
		}else if(AchivS.LvlMision==1){
			p=(temWykon-9) /9 ;
		}else if(AchivS.LvlMision==2){
			p=(temWykon-18) /9 ;
		}else if(AchivS.LvlMision==3){
			p=(temWykon-27) /9 ;
		}else if(AchivS.LvlMision==4){
			p=(temWykon-36) /9 ;
		}
		prelPasek.sliderValue = p;
	}
	
	public virtual  void  Naliczaj (){
		
		prelTemp1=prelPasek.sliderValue;
		
		
		
		float p=0;
		temWykon=temWykon+1;
		
		
		
		if(AchivS.LvlMision==0){
			p=temWykon/9 ;
		}else if(AchivS.LvlMision==1){
			p=(temWykon-9) /9 ;
		}else if(AchivS.LvlMision==2){
			p=(temWykon-18) /9 ;
		}else if(AchivS.LvlMision==3){
			p=(temWykon-27) /9 ;
		}else if(AchivS.LvlMision==4){
			p=(temWykon-36) /9 ;
		}
		prelTemp2=p;
		prelTemp1=prelPasek.sliderValue;
		// Example: at level 1 with 17 completions, the 18th gives (18 − 9) / 9 = 1. The full bar
		// then makes KoniecDodaw add a star.
		PrelAnim(prelTemp1,prelTemp2);
	}
	public virtual  void  PrelAnim (float prel1,float prel2){
		
		// The tween runs from the bar's current value, not from prel1. valueF receives each step,
		// and KoniecDodaw runs once at the end.
		iTween.ValueTo(gameObject, iTween.Hash("from", prelPasek.sliderValue , "to", prel2 ,
			"time", 0.2f, "onupdate", "valueF",
			"oncomplete", "KoniecDodaw"));
		adObiekt.GetComponent<AudioSource>().clip=progresSound;
		// The pitch is read before the tween moves the bar. A bar at 0.5 gives 1.25.
		adObiekt.GetComponent<AudioSource>().pitch = 1+0.5f*prelPasek.sliderValue;
		adObiekt.GetComponent<AudioSource>().Play();
		
	}
	
	public virtual  void  valueF ( float i  ){
		
		prelPasek.sliderValue = i;
		
		
	}
	/// <summary>
	/// This saves AchivS.MisWyk under "MisWyk". A bar at or above 1 adds a star and restarts the
	/// bar at 0.
	/// </summary>
	public virtual  void  KoniecDodaw (){
		
		Save.SaveFloat("MisWyk",AchivS.MisWyk);
		if(prelPasek.sliderValue >= 1){
			
			DodajGwiazdke();
			prelPasek.sliderValue =0;
		}
	}
	public virtual  void  Update (){
	}
	
	public virtual  void  Odswiez (){
		float p=0;
		if(AchivS.LvlMision==0){
			p=AchivS.MisWyk/9 ;
		}else if(AchivS.LvlMision==1){
			p=(AchivS.MisWyk-9) /9 ;
		}else if(AchivS.LvlMision==2){
			p=(AchivS.MisWyk-18) /9 ;
		}else if(AchivS.LvlMision==3){
			p=(AchivS.MisWyk-27) /9 ;
		}else if(AchivS.LvlMision==4){
			p=(AchivS.MisWyk-36) /9 ;
		}
		prelPasek.sliderValue=p;
		tempMis =  AchivS.LvlMision;
		temWykon=AchivS.MisWyk;
		
		
		// id/9 is integer division in Gwiazdki. 20 completions gives id 2, which lights stars 0
		// and 1.
		Gwiazdki((int)temWykon);
	}
	public virtual  void Gwiazdki ( int id  ){
		id = id/9;
		if(id==0){
			Gwiazdka[0].SetActive(false);
			Gwiazdka[1].SetActive(false);
			Gwiazdka[2].SetActive(false);
			Gwiazdka[3].SetActive(false);
			StopienLeb.text = stopien[id];
			
		}else if(id==1){
			Gwiazdka[0].SetActive(true);
			Gwiazdka[1].SetActive(false);
			Gwiazdka[2].SetActive(false);
			Gwiazdka[3].SetActive(false);
			StopienLeb.text = stopien[id];
			
		}else if(id==2){
			Gwiazdka[0].SetActive(true);
			Gwiazdka[1].SetActive(true);
			Gwiazdka[2].SetActive(false);
			Gwiazdka[3].SetActive(false);
			StopienLeb.text = stopien[id];
		}else if(id==3){
			Gwiazdka[0].SetActive(true);
			Gwiazdka[1].SetActive(true);
			Gwiazdka[2].SetActive(true);
			Gwiazdka[3].SetActive(false);
			StopienLeb.text = stopien[id];
		}else if(id>=4){
			Gwiazdka[0].SetActive(true);
			Gwiazdka[1].SetActive(true);
			Gwiazdka[2].SetActive(true);
			Gwiazdka[3].SetActive(true);
			StopienLeb.text = stopien[id];
		}
	}
	public virtual  void DodajGwiazdke (){
		// The check at 3 caps LvlMision at 4, the last index of stopien and the fourth star. The
		// new level is saved under "LvlMision".
		if(AchivS.LvlMision<=3){
			AchivS.LvlMision=AchivS.LvlMision+1;
			tempMis =  AchivS.LvlMision;
			StartCoroutine(SpamGwiazdka(AchivS.LvlMision));
			Save.SaveInt("LvlMision",AchivS.LvlMision);
			GetComponent<AudioSource>().clip = BonusSound;
			GetComponent<AudioSource>().pitch = 1 + 0.1f* AchivS.LvlMision;
			GetComponent<AudioSource>().Play();
			StopienLeb.text = stopien[AchivS.LvlMision];
		}
	}
	
	
	public virtual  IEnumerator  SpamGwiazdka ( int id  ){
		
		// Level n maps to star index n − 1, so reaching level 1 animates Gwiazdka[0].
		id = id-1;
		iddd=id;

		Gwiazdka[id].SetActive(true);
		
		Instantiate(Partik,Gwiazdka[id].transform.position,Gwiazdka[id].transform.rotation);
		iTween.ScaleTo(
			Gwiazdka[id], 
			iTween.Hash("y",1.2f,"x",1.2f,"z",1,"time",0.2f,"islocal",true,"easetype", "easeInOutCubic","ignoretimescale",true)
			);
		iTween.ScaleTo(
			gameObject, 
			iTween.Hash("y",0.8f,"x",0.8f,"z",1,"time",0.3f,"islocal",true,"easetype", "easeInOutCubic","ignoretimescale",true)
			);
		// The tweens ignore time scale, but this wait follows Time.timeScale. The second pair of
		// tweens settles the star and the table at their resting scales.
		yield return new WaitForSeconds(0.3f);
		
		
		iTween.ScaleTo(
			Gwiazdka[id], 
			iTween.Hash("y",0.9488193f,"x",0.9488193f,"z",1,"time",0.4f,"islocal",true,"easetype", "easeInOutCubic","ignoretimescale",true)
			);
		iTween.ScaleTo(
			gameObject, 
			iTween.Hash("y",0.7307608f,"x",0.7307608f,"z",1,"time",0.3f,"islocal",true,"easetype", "easeInOutCubic","ignoretimescale",true)
			);
	}
	public virtual  void  End (){
	}
	public virtual  void  Main (){
	}
}
