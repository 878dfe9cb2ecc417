/*
 * Catches a layer-13 object that enters its trigger while Ludek is hidden. The object and any
 * stored jet puck are removed, touch input is routed to this object, and Ludek rises with a sound
 * before the linked LozkoUfo coroutine SpamujUfo starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Lapacz : MonoBehaviour {
public GameObject Ludek;
public AudioClip Sound;
public LozkoUfo LozkoUfoSkr;
	// Use this for initialization
	public virtual void  Start (){
		this.Sound = (AudioClip)Resources.Load("UfoTake", typeof(AudioClip));
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}

	public virtual void  OnTriggerEnter ( Collider other  ){
	if(other.gameObject.layer ==13){
		// An active Ludek marks a catch in progress, so further entries are ignored until Ludek is
		// hidden again.
		if(Ludek.activeSelf == false){
			Destroy(other.gameObject);

			if(Org.instance.prelJetPuck != null){
				Destroy(Org.instance.prelJetPuck);
			}
		Org.instance.TouchObj.SetActive(true);
		Org.instance.EasyTouchSkr.receiverObject = this.gameObject;
		StartCoroutine(DajeszGo());
		}
	}

	}

	public virtual IEnumerator  DajeszGo (){
		Ludek.SetActive(true);
		iTween.MoveTo(Ludek, iTween.Hash("y", 0.2f,"islocal",true,"easetype", "easeInOutCubic", "time", 0.8f));
		Org.Asource2.GetComponent<AudioSource>().clip = Sound;
		Org.Asource2.GetComponent<AudioSource>().pitch = 1.2f;
		Org.Asource2.GetComponent<AudioSource>().Play();
		// Matches the 0.8 s tween, so SpamujUfo starts once Ludek has reached local y 0.2.
		yield return new WaitForSeconds (0.8f);
		StartCoroutine(LozkoUfoSkr.SpamujUfo());

		}
}
