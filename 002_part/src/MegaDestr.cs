/*
 * Shows a warning marker that follows a world point on the GUI camera. The coroutine D plays an
 * alarm and sets the target. It shows either five objects with an animation (language 0) or one
 * elastic-scaled object (any other language). After 1.5 seconds it stops tracking and hides
 * itself. LateUpdate repositions the marker only while obliczaj is set.
 */
using System.Collections;
using UnityEngine;
using Boo.Lang;

public class MegaDestr : MonoBehaviour {
	public Vector3 TargetS;
	public Camera worldCamera;
	public Camera guiCamera;
	public Transform trans;
	public bool obliczaj;
	public GameObject sourceA;
	public AudioClip AlarmSource;
	public UILabel numerL;
	
	public GameObject partikle;
	public GameObject LengObj;
	
	
	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;
	public GameObject obj5;
	public virtual void  Awake (){
		trans=transform;
	}
	
	
	public virtual void  Update (){
		
	}
	public virtual void  LateUpdate (){
		
		
		// The point is mapped world to viewport on worldCamera, then viewport to world on
		// guiCamera. This keeps the marker over TargetS when the two cameras differ. Only x and y
		// are copied, so the marker keeps its own z.
		if(obliczaj==true){
			
			Vector3 screenPos = worldCamera.WorldToViewportPoint(TargetS);
			screenPos = guiCamera.ViewportToWorldPoint(screenPos);
			Vector3 posY = trans.position;
			posY.y = screenPos.y;
			trans.position = posY;
			
			float valX = screenPos.x;
			Vector3 valY = trans.position;
			valY.x = valX;
			trans.position = valY;
		}	
		
		
		
	}
	
	
	/// <summary>
	/// This must be started with StartCoroutine, or nothing after the first line runs. The tween
	/// ignores time scale, but the 1.5 second wait follows Time.timeScale.
	/// </summary>
	public virtual  IEnumerator  D ( Vector3 tt  ){
		sourceA.GetComponent<AudioSource>().clip=AlarmSource;
		sourceA.GetComponent<AudioSource>().pitch=1;
		sourceA.GetComponent<AudioSource>().Play();
		TargetS = tt;
		obliczaj =true;
		LengObj.SetActive(false);
		if(Org.instance.ObslMenuS.WybranyJezyk ==0){
			obj1.SetActive(true);
			obj2.SetActive(true);
			obj3.SetActive(true);
			obj4.SetActive(true);
			obj5.SetActive(true);
			GetComponent<Animation>().Play();
			LengObj.SetActive(false);
		}else if(Org.instance.ObslMenuS.WybranyJezyk !=0){
			obj1.SetActive(false);
			obj2.SetActive(false);
			obj3.SetActive(false);
			obj4.SetActive(false);
			obj5.SetActive(false);
			LengObj.SetActive(true);
			LengObj.transform.localScale = new Vector3(0.1f,0.1f,0.1f);
			iTween.ScaleTo(
				LengObj,
				iTween.Hash("y",1,"x",1,"z",1,"time",1.3f,"islocal", true,"easetype", "easeOutElastic","ignoretimescale",true)
				);
		}
		
		
		
		yield return new WaitForSeconds(1.5F);
		obliczaj=false;
		gameObject.SetActive(false);
		LengObj.SetActive(false);
		
	}
}
