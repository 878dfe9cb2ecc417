/*
 * Shows a bonus popup when D is started as a coroutine with a height tt. It plays an alarm whose
 * pitch rises with Org.EcxNal, writes that value into both labels, adds 20 to Org.destrScore and
 * spawns particles at height tt. For two seconds LateUpdate keeps the popup on the screen point of
 * TargetS while obliczaj is set, and then the object hides itself. Language 0 shows four objects
 * and plays the animation; any other language shows LengObj and scales it in. Each call can also
 * advance mission 2 once.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class bonusP : MonoBehaviour
{
	public Vector3 TargetS;
	public  Camera worldCamera;
	public  Camera guiCamera;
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
	
	//------------DICONST------------
	
	public virtual void Awake()
	{
		trans = this.transform;
	}

	public virtual void Update()
	{
		
	}
	
	public virtual void LateUpdate()
	{
		if(obliczaj == true)
		{
			// Maps the world point to viewport coordinates with the world camera, then back into
			// the GUI camera's space. Only x and y are copied, so the popup keeps its own depth.
			var worldPos = worldCamera.WorldToViewportPoint(TargetS);
			var pos = guiCamera.ViewportToWorldPoint(worldPos);
			var cur = trans.position;
			cur.y = pos.y;
			trans.position = cur;
			cur = trans.position;
			cur.x = pos.x;
			trans.position = cur;
		}
	}
	
	public virtual IEnumerator D(float tt)
	{
		// Set after the first match, so Mision2 runs at most once per call even if mission 2
		// appears more than once in the drawn list.
		var zrobione = new bool();
		
		
		for(var z = 0;z <= Achiv.instance.WylosowaneMis.Length-1;z++)
		{
			if(Achiv.instance.WylosowaneMis[z] == 2)
			{
				if(Achiv.instance.MisjeDoOsiag[2] != true)
				{
					if(zrobione != true)
					{
						Mision2();
						zrobione = true;
					}
				}
			}
		}
		
		sourceA.GetComponent<AudioSource>().clip = AlarmSource;
		// The pitch grows with the count, for example EcxNal 5 gives 1 + 5 / 2.5 = 3.
		sourceA.GetComponent<AudioSource>().pitch = 1+Org.EcxNal/2.5f;
		
		numerL.text = Org.EcxNal.ToString();
		numerLLeng.text = Org.EcxNal.ToString();
		sourceA.GetComponent<AudioSource>().Play();
		Org.destrScore	+=	20;
		Instantiate(partikle,new Vector3(0,tt,0),trans.rotation);
		
		// The popup follows world point (0.2, tt), the same height where the particles appear.
		TargetS.x	=	0.2f;
		TargetS.y	=	tt;
		
		obliczaj = true;
		
		LengObj.SetActive(false);
		
		if(Org.instance.ObslMenuS.WybranyJezyk == 0)
		{
			obj1.SetActive(true);
			obj2.SetActive(true);
			obj3.SetActive(true);
			obj4.SetActive(true);
			
			GetComponent<Animation>().Play();
			
			LengObj.SetActive(false);
		}
		else if(Org.instance.ObslMenuS.WybranyJezyk != 0)
		{
			obj1.SetActive(false);
			obj2.SetActive(false);
			obj3.SetActive(false);
			obj4.SetActive(false);
			
			LengObj.SetActive(true);
			
			LengObj.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
			// LengObj starts at 0.1 and springs to 0.8 over 1.5 s; ignoretimescale keeps the tween
			// running when timeScale is zero.
			iTween.ScaleTo(LengObj, new Hashtable(){{"y", 0.8f },{"x", 0.8f },{"z", 0.8f },{"time",  1.5f},{"islocal",  true},{"easetype","easeOutElastic"},{"ignoretimescale",true}});
		}
		
		// The popup stays on screen for two seconds, then stops following and deactivates, which
		// also ends this coroutine.
		yield return new WaitForSeconds(2);
		
		
		
		obliczaj = false;
		gameObject.SetActive(false);
	}
		
	public virtual void Mision2()
	{
		Org.instance.Mision2 = Org.instance.Mision2+1;
		
		// Once the shared counter passes 5, the mission is marked done and the whole array is
		// saved under "MisjeDoOsiag".
		if(Org.instance.Mision2 > 5)
		{
			Achiv.instance.MisjeDoOsiag[2] = true;
			
			Save.SaveBoolArray("MisjeDoOsiag", Achiv.instance.MisjeDoOsiag);
		}
	}
	
	public virtual void Main()
	{
	}
}
