/*
 * Resumes from pause. It restores the player velocity that btnpauza saved and clears Org.Pauza. It
 * slides this button and the end button back to x 0 and the mission panel to x -500, and after 0.2
 * s hides both buttons, shows the pause button again and plays the pop clip.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class btnPlayP : MonoBehaviour
{
	public GameObject PauzaBtn;
	public GameObject KoniecBtn;
	
	public GameObject sourceA;
	public AudioClip AudioPlop;
	
	public bool pocz;
	public bool rozw;
	
	public GameObject MisionObj;
	
	public virtual void Start()
	{
	}
	
	public virtual IEnumerator OnClick()
	{
		// Checks the same conditions btnpauza used when it saved predkosc, so the velocity is only
		// written back to a live, non-kinematic body with gravity.
		if(Org.instance.YouSkr != null && Org.instance.PlayerWgrze != null)
		{
			if(Org.instance.PlayerWgrze.GetComponent<Rigidbody>().useGravity == true)
			{
				if(Org.instance.PlayerWgrze.GetComponent<Rigidbody>().GetComponent<Rigidbody>().isKinematic != true)
					Org.instance.PlayerWgrze.GetComponent<Rigidbody>().velocity = PauzaBtn.GetComponent<btnpauza>().predkosc;
			}
		}
		
		MisionObj.SetActive(false);
		
		Org.Pauza = false;
		
		
		// ignoretimescale lets these tweens run even when timeScale is zero.
		iTween.MoveTo(gameObject, new Hashtable(){{"x", 0 },{"time",  0.2f},{"islocal",  true},{"easetype","easeInOutQuad"},{"ignoretimescale",true}});
		iTween.MoveTo(KoniecBtn, new Hashtable(){{"x", 0 },{"time",  0.2f},{"islocal",  true},{"easetype","easeInOutQuad"},{"ignoretimescale",true}});
		iTween.MoveTo(MisionObj, new Hashtable(){{"x", -500 },{"time",  0.4f},{"islocal",  true},{"easetype","easeInOutQuad"},{"ignoretimescale",true}});
		
		// Waits for the 0.2 s button tweens to end before the objects are deactivated.
		yield return new WaitForSeconds(0.2f);
		gameObject.SetActive(false);
		KoniecBtn.SetActive(false);
		PauzaBtn.SetActive(true);
		
		sourceA.GetComponent<AudioSource>().clip = AudioPlop;
		sourceA.GetComponent<AudioSource>().Play();
	}
	
	public virtual void Main()
	{
	}
}
