/*
 * Pauses the game. It saves the player's velocity in predkosc for btnPlayP to restore and sets
 * Org.Pauza. It then replaces itself with the end and play buttons, which spring from x 0 out to
 * -69 and 69. The mission panel rises from y -300 to y 0 when ads are off, or to y 100 otherwise.
 * Last, each of the three mission bars is told to refresh through "Odsw".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btnpauza : MonoBehaviour
{
	public GameObject KoniecBtn;
	public GameObject Playbtn;
	public GameObject MisionObj;
	
	public GameObject PasekM1;
	public GameObject PasekM2;
	public GameObject PasekM3;
	
	public Vector3 predkosc;
	
	public virtual void Awake()
	{
		
	}
	
	public virtual void Start()
	{
	}
	
	
	
	public virtual void Update()
	{
	}
	
	public virtual void OnClick()
	{
		// Velocity is saved only for an existing, non-kinematic body with gravity; in any other
		// case predkosc keeps its previous value.
		if(Org.instance.YouSkr != null && Org.instance.PlayerWgrze != null)
		{
			if(Org.instance.PlayerWgrze.GetComponent<Rigidbody>().useGravity == true)
			{
				if(Org.instance.PlayerWgrze.GetComponent<Rigidbody>().GetComponent<Rigidbody>().isKinematic != true)
					predkosc	=	Org.instance.PlayerWgrze.GetComponent<Rigidbody>().velocity;
			}
		}
		
		// Resets the panel to y -300 on each pause, so every tween starts from the same place.
		var misPos = MisionObj.transform.localPosition;
		misPos.y = -300;
		MisionObj.transform.localPosition = misPos;
		
		gameObject.SetActive(false);
		KoniecBtn.SetActive(true);
		Playbtn.SetActive(true);
		
		// Both buttons restart from x 0 each time, so the elastic tweens below always spread them
		// the same 69 units to each side.
		var koniecPos = KoniecBtn.transform.localPosition;
		koniecPos.x = 0;
		KoniecBtn.transform.localPosition = koniecPos;
		var playPos = Playbtn.transform.localPosition;
		playPos.x = 0;
		Playbtn.transform.localPosition = playPos;
		
		// ignoretimescale lets these tweens play even when timeScale is zero.
		iTween.MoveTo(KoniecBtn, new Hashtable(){{"x", -69 },{"time",  1.4f},{"islocal",  true},{"easetype","easeOutElastic"},{"ignoretimescale",true}});
		iTween.MoveTo(Playbtn, new Hashtable(){{"x", 69 },{"time",  1.4f},{"islocal",  true},{"easetype","easeOutElastic"},{"ignoretimescale",true}});
		
		if(Org.instance.ObslMenuS.AndroidSkd.ReklWylaczone == true)
		{
			iTween.MoveTo(MisionObj, new Hashtable(){{"y", 0 },{"time",  1.6f},{"islocal",  true},{"easetype","easeOutElastic"},{"ignoretimescale",true}});
		}
		else
		{
			iTween.MoveTo(MisionObj, new Hashtable(){{"y", 100 },{"time",  1.6f},{"islocal",  true},{"easetype","easeOutElastic"},{"ignoretimescale",true}});
		}
		
		Org.Pauza = true;
		
		MisionObj.SetActive(true);
		
		// SendMessage by default requires a receiver, so each bar needs an Odsw method or an error
		// is logged.
		PasekM1.SendMessage("Odsw");
		PasekM2.SendMessage("Odsw");
		PasekM3.SendMessage("Odsw");
	}
	
	public virtual void Main()
	{
	}
}
