/*
 * Drives one row of the mission strip, shown for slot Id. It takes its title from
 * Achiv.MisjeTytuly, indexed through Achiv.WylosowaneMis[Id]. It shows done or not-done from
 * MisjeDoOsiag[WybranaMisja]. ZdobyteK starts a chain of tweens, linked by iTween oncomplete
 * names: Dalej1, then Dalej2, then Dalej3. At the end of the chain the slot gets a new mission,
 * and the result is saved.
 */
using System.Collections;
using UnityEngine;
using Boo.Lang;

public class MisjePasek : MonoBehaviour {
	
	public int Id;
	public int WybranaMisja;
	public Achiv AchivSkr;
	public UILabel TytulLab;
	public MisjeTabl MisjeTabSkr;
	public bool zdobyte;
	public GameObject fistaszek;
	public GameObject gwiazdka;
	public GameObject partikle;
	public Transform partCel;
	public GameObject KolkoWhite; 
	public AudioClip AudioBonus;
	public AudioClip AudioWhip;
	
	
	public virtual void  Awake (){
		AchivSkr = (Achiv)GameObject.Find("Achivmenty").GetComponent(typeof(Achiv));
	}
	public virtual void  Start (){
		// Start repeats the Awake lookup for the case where Awake's search found nothing.
		if(AchivSkr==null){
			AchivSkr = (Achiv)GameObject.Find("Achivmenty").GetComponent(typeof(Achiv));
		}
		TytulLab.text = AchivSkr.MisjeTytuly[AchivSkr.WylosowaneMis[Id]];
	}
	public virtual void  Update (){
	}
	
	public virtual void  ZaZdobyty (){
		gwiazdka.SetActive(false);
		fistaszek.SetActive(true);
		KolkoWhite.SetActive(true);
	}
	public virtual void  ZaNieZdobyte (){
		gwiazdka.SetActive(true);
		fistaszek.SetActive(false);
		KolkoWhite.SetActive(false);
	}
	/// <summary>
	/// The title follows WylosowaneMis[Id], while the done state follows WybranaMisja. The two can
	/// differ until Dalej3 copies the new index across.
	/// </summary>
	public virtual void  Odsw (){
		TytulLab.text = AchivSkr.MisjeTytuly[AchivSkr.WylosowaneMis[Id]];
		if(	AchivSkr.MisjeDoOsiag[WybranaMisja] ==true){
			ZaZdobyty();
		}else if(	AchivSkr.MisjeDoOsiag[WybranaMisja] ==false){
			ZaNieZdobyte();
		}
	}
	/// <summary>
	/// For the sound pitch, Id is divided by a float, so slot 2 gives 1 + 2/2.8 ≈ 1.71.
	/// MisjeTabl.Naliczaj advances the shared progress bar once per completion.
	/// </summary>
	public virtual void  ZdobyteK (){
		ZaZdobyty();
		Instantiate(partikle,partCel.position,partCel.rotation);
		Org.AsourceB.GetComponent<AudioSource>().clip=AudioBonus;
		Org.AsourceB.GetComponent<AudioSource>().pitch=1+Id/2.8f;
		Org.AsourceB.GetComponent<AudioSource>().Play();
		
		MisjeTabSkr.Naliczaj();
		
		iTween.ScaleTo(
			gameObject, 
			iTween.Hash("x",1.4f,"y",1.4f,"z",1.4f,"time",0.8f,"islocal",true,
				"easetype","spring","ignoretimescale",true,"oncomplete","Dalej1")
			);
	}
	
	public virtual void  Dalej1 (){
		iTween.ScaleTo(
			gameObject, 
			iTween.Hash("x",1.217909f,"y",1.217909f,"z",1.217909f,"time",0.5f,"islocal",true,
				"easetype","easeInOutCubic","ignoretimescale",true,"oncomplete","Dalej2")
			);
	}
	public virtual void  Dalej2 (){
		iTween.MoveTo(
			gameObject, 
			iTween.Hash("x",-2.7f,
				"time",0.3f,"islocal",true,
					"easetype","easeInOutCubic","ignoretimescale",true,"oncomplete","Dalej3")
			);
	}
	/// <summary>
	/// A slot holding the value 36 is skipped, so a slot set to 36 below is never replaced again.
	/// </summary>
	public virtual  IEnumerator  Dalej3 (){
		if(AchivSkr.WylosowaneMis[Id]!=36){
			AchivSkr.WymienMisjeNaNowa(AchivSkr.WylosowaneMis[Id],Id);
			
			// The row jumps to x 2.7, the opposite side from where Dalej2 moved it. Later it
			// either slides in to x 0 or stays there.
			float valX = 2.7f;
			Vector3 valY = gameObject.transform.localPosition;
			valY.x = valX;
			gameObject.transform.localPosition = valY;
			yield return new WaitForSeconds(0.2f);
			// This refresh still reads the old WybranaMisja for the done state. The refresh at the
			// end uses the new index.
			Odsw();
			
			WybranaMisja = AchivSkr.WylosowaneMis[Id];
			
			Org.AsourceB.GetComponent<AudioSource>().clip=AudioWhip;
			Org.AsourceB.GetComponent<AudioSource>().pitch=1+Id/3;
			Org.AsourceB.GetComponent<AudioSource>().Play();
			// There are three slots (Id 0 to 2). Here && binds tighter than ||, so each line of a
			// test checks one other slot against the new mission.
			bool jestTaSama = false;
			if(Id == 0 && WybranaMisja==AchivSkr.WylosowaneMis[1] || 
				Id == 0 && WybranaMisja==AchivSkr.WylosowaneMis[2]){
				jestTaSama=true;
			}else if(Id == 1 && WybranaMisja==AchivSkr.WylosowaneMis[0] ||
				Id == 1 && WybranaMisja==AchivSkr.WylosowaneMis[2]){
				jestTaSama=true;
			}else if(Id == 2 && WybranaMisja==AchivSkr.WylosowaneMis[0] ||
				Id == 2 && WybranaMisja==AchivSkr.WylosowaneMis[1]){
				jestTaSama=true;
			}
			
			
			// A mission that is already done, or already shown in another slot, leaves this slot
			// parked. The slot then holds 36, so MisjeTytuly needs an entry at index 36 for the
			// final refresh.
			if(	AchivSkr.MisjeDoOsiag[WybranaMisja] ==false && jestTaSama==false){
				iTween.MoveTo(
					gameObject, 
					iTween.Hash("x",0,
						"time",0.3f,"islocal",true,
							"easetype","easeInOutCubic","ignoretimescale",true)
					);
			}else{
				AchivSkr.WylosowaneMis[Id]=36;
			}
			yield return new WaitForSeconds(0.2f);
			Save.SaveIntArray("WylosowaneMis" ,AchivSkr.WylosowaneMis);
			
			
			Odsw();
		}
		
	}
}
