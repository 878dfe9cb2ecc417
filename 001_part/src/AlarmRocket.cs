/*
 * Shows an alarm marker for a target: anim plays the alarm clip and turns on LateUpdate tracking,
 * then blinks spr1 twice and hides the marker.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AlarmRocket : MonoBehaviour {

	public Transform Target;
	public Camera worldCamera;
	public Camera guiCamera;
	
	public Transform trans;
	
	public GameObject spr1;
	
	public bool obliczaj;
	public GameObject sourceA;
	
	public AudioClip AlarmSource;
	public Org OrgSkr;
	
	// Use this for initialization
	public virtual void Start () {
	
	trans = transform;
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void LateUpdate () {
	
	if(obliczaj && Target!=null){
		
		Vector3 ViewportPos = worldCamera.WorldToViewportPoint(Target.position);
	    Vector3 Pos = guiCamera.ViewportToWorldPoint(ViewportPos);
	    
	    // Only the height follows the target, converted from world to GUI space through viewport
	    // coordinates; x keeps its current value.
	    trans.PosY(Pos.y);
		
		}
	
	}
	
	
	public virtual IEnumerator anim(Transform x){
	
	
	  sourceA.GetComponent<AudioSource>().clip = AlarmSource;
	  sourceA.GetComponent<AudioSource>().Play();
	  
	 
	 
	Target=x;
	obliczaj = true;
	 
	     yield return new WaitForSeconds (0.6f);
	       
	        // spr1 lights only while OrgSkr.Podstrona is 4, but it is switched off after each 0.1
	        // s step whatever that value is.
	        if(OrgSkr.Podstrona==4){spr1.SetActive(true);}
		    yield return new WaitForSeconds (0.1f);
		    spr1.SetActive(false);
		    yield return new WaitForSeconds (0.1f);
		    if(OrgSkr.Podstrona==4){spr1.SetActive(true);}
		    yield return new WaitForSeconds (0.1f);
		    spr1.SetActive(false);
		    yield return new WaitForSeconds (0.1f);
		   
		   gameObject.SetActive(false);
		   obliczaj=false;
	
	}
}
