/*
 * D plays an alarm whose pitch rises with Org.EcxNal, shows that value in two labels, adds 20 to
 * Org.destrScore and counts toward mission 2. For two seconds it pins the popup on screen over a
 * world point at height tt, then hides it. The selected language decides which display is used:
 * the four plain objects with an animation, or the scaled language object.
 */
using UnityEngine;
using System.Collections;

// bonus punkty

[System.Serializable]
public class bonusP : MonoBehaviour {
	
	public Vector3 TargetS;
	
	public Camera worldCamera;
	public Camera guiCamera;
	public Transform trans;
	public bool obliczaj;
	public GameObject sourceA;
	public AudioClip AlarmSource;
	public UILabel numerL;
	public GameObject partikle;
	public UILabel numerLLeng;
	public GameObject LengObj;
	public GameObject obj1;
	public GameObject obj2;
	public GameObject obj3;
	public GameObject obj4;

	public virtual void Awake ()
	{
		
		trans = transform;
		
	}

	public virtual void Update ()
	{
		}
	
	public virtual void LateUpdate() {	
		if(obliczaj==true)
		{
			// The target goes from world to viewport through worldCamera, then back to world
			// through guiCamera, so the popup tracks TargetS on the GUI; only x and y are applied.
			Vector3 uiPosition = worldCamera.WorldToViewportPoint(TargetS);
			uiPosition = guiCamera.ViewportToWorldPoint(uiPosition);

			trans.PosY(uiPosition.y);
			trans.PosX(uiPosition.x);
			
		}

	}
	

	public virtual void Mision2 ()
	{
		Org.instance.Mision2++;
		// The test is strictly greater than 5, so the sixth counted bonus completes mission 2.
		if(Org.instance.Mision2>5)
		{
		Achiv.instance.MisjeDoOsiag[2]=true;
		Save.SaveBoolArray("MisjeDoOsiag",Achiv.instance.MisjeDoOsiag);
		}	

	}
	
	public virtual IEnumerator D (float tt)
	{
		bool m2=false;
	    for (int n=0; n<=Achiv.instance.WylosowaneMis.Length-1; n++) {
			   if (Achiv.instance.WylosowaneMis [n] == 2) {
		
				if (Achiv.instance.MisjeDoOsiag [2] == false && m2==false) {
		
					Mision2 ();
						m2=true;
							}
					}	
				}

		sourceA.GetComponent<AudioSource>().clip = AlarmSource;
		// Pitch rises by 0.4 per unit: EcxNal 5 gives 1 + 5 / 2.5 = 3.
		sourceA.GetComponent<AudioSource>().pitch = 1f + Org.EcxNal / 2.5f;
		numerL.text = Org.EcxNal.ToString ();
		numerLLeng.text = Org.EcxNal.ToString ();
		sourceA.GetComponent<AudioSource>().Play();

		Org.destrScore += 20f;
		Instantiate (partikle, new Vector3 (0, tt, 0), trans.rotation);
		TargetS.x = 0.2f;
		TargetS.y = tt;
		obliczaj = true;
		LengObj.SetActive (false);
		if (Org.instance.ObslMenuS.WybranyJezyk == 0) {
				obj1.SetActive (true);
				obj2.SetActive (true);
				obj3.SetActive (true);
				obj4.SetActive (true);
				GetComponent<Animation>().Play ();
				LengObj.SetActive (false);
		}else if(Org.instance.ObslMenuS.WybranyJezyk!=0)
   		{
		obj1.SetActive (false);
				obj2.SetActive (false);
				obj3.SetActive (false);
				obj4.SetActive (false);
				LengObj.SetActive (true);
				LengObj.transform.localScale=new Vector3(0.1f,0.1f,0.1f);
      			// The 1.5-second elastic tween ignores time scale and finishes before the object
      			// is hidden at 2 seconds.
      			iTween.ScaleTo (LengObj, iTween.Hash("y", 0.8f, "x", 0.8f, "z", 0.8f, "time", 1.5f, "islocal", true, "easetype", "easeOutElastic", "ignoretimescale", true));

		}


		yield return new WaitForSeconds (2f);
		obliczaj = false;
		gameObject.SetActive (false);
	}
}
