/*
 * Runs a scripted chain of scene events in which each public method plays animations, turns effect
 * objects on or off, throws rigidbodies with explosion forces, shakes the camera via SendMessage
 * to kontSh and retargets the SmoothFollow camera. The IEnumerator methods run their timed stages
 * only when started as coroutines. They share camera state: HydrantHit disables camKont's
 * SmoothFollow and plays its animation, and ufohit later stops that animation and re-enables
 * following. UfoBoom finishes the chain by returning the camera to Player and setting
 * Organizer.fireRobot.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class obslugaAnim : MonoBehaviour 
{
	
	public GameObject soda;
 	public GameObject szafa;
	public GameObject car;
	public GameObject hydrant;
	public GameObject ufo;
	public GameObject cel0;
	public GameObject cel1;
	public GameObject cel2;
	public Transform cel3;
	public GameObject camKont;
	public SmoothFollow smothKam;
	public GameObject kontSh;
	public bool dawaj;
	public GameObject boom1;
	public GameObject boom2;
	public GameObject boom3;
	public GameObject boom4;
	public GameObject fontanna2;
	public GameObject kubel;
	public GameObject tv;
	public GameObject butlaGas;
	public GameObject boom5;
	public Transform CelLudek1;
	public Transform Player;
	public GameObject ufoRozp;
	public GameObject kamienie;
	public GameObject boom7;
	public GameObject drzwi1;
	public GameObject drzwi2;
	public GameObject kurz1;
	public GameObject kurz2;
	public GameObject roboWychodzace1;
	public GameObject roboWychodzace2;
	public sterowanie Stero;
	
	public virtual  void  Start ()
	{
		// Overwrites any inspector-assigned Player with the object named "PlayerKont"; if none
		// exists, reading .transform throws.
		Player = GameObject.Find("PlayerKont").transform;
	}
	
	
	public virtual  void  FixedUpdate ()
	{
		bool In = true;
		// In is always true, so this only tests dawaj.
		if(dawaj== In)
		{
			
			// Transform.position returns a Vector3 copy, so x and y are each written back in turn,
			// keeping the camera's own z.
			Vector3 v = camKont.transform.position;
			v.x = hydrant.transform.position.x;
			camKont.transform.position = v;
			
			v = camKont.transform.position;
			v.y = hydrant.transform.position.y;
			camKont.transform.position = v;
		}
	}
	
	
	public virtual  void  Soda ()
	{
		soda.GetComponent<Animation>().Play();
	}
	
	
	public virtual IEnumerator  BoomSzafa ()
	{
		szafa.GetComponent<Animation>().Play();
		kontSh.SendMessage("Shake1");
		// The bodies are made non-kinematic first, since kinematic rigidbodies ignore
		// AddExplosionForce; the blast is centred on butlaGas before it is hidden below.
		kubel.GetComponent<Rigidbody>().isKinematic = false;
		kubel.GetComponent<Rigidbody>().AddExplosionForce(100,butlaGas.transform.position,20,6);
		tv.GetComponent<Rigidbody>().isKinematic = false;
		tv.GetComponent<Rigidbody>().AddExplosionForce(600,butlaGas.transform.position,40,5);
		smothKam.targetTrans = cel0.transform;
		smothKam.damp = 1;
		boom1.SetActive(true);
		butlaGas.SetActive(false);
		
		// After half a second the camera moves its target from cel0 to cel1 and follows more
		// slowly.
		yield return new WaitForSeconds(0.5f);
		
		smothKam.targetTrans = cel1.transform;
		smothKam.damp = 2;
				
	}
	
	
	public virtual  void  CarHit ()
	{
		boom2.SetActive(true);
		kontSh.SendMessage("Shake2");
		car.GetComponent<Animation>().Play();
	}
	
	
	public virtual  void  BoomCar ()
	{
		// Reuses butlaGas's position as the blast centre; a deactivated object's transform can
		// still be read.
		szafa.GetComponent<Rigidbody>().isKinematic = false;
		szafa.GetComponent<Rigidbody>().AddExplosionForce(100,butlaGas.transform.position,20,6);
		boom4.SetActive(true);
		kontSh.SendMessage("Shake1");
	}
	
	
	public virtual IEnumerator  HydrantHit ()
	{
		hydrant.GetComponent<Animation>().Play();
		
		yield return new WaitForSeconds(1.2f);
		
		// Stops SmoothFollow so the camera animation's movement is not competing with it.
		camKont.GetComponent<SmoothFollow>().enabled = false;
		camKont.GetComponent<Animation>().Play();
	}
	
	
	public virtual IEnumerator  FontannaStart ()
	{
		boom3.SetActive(true);
		
		// The fountain appears 0.1 s after boom3.
		yield return new WaitForSeconds(0.1f);
		
		fontanna2.SetActive(true);
	}
	
	
	public virtual IEnumerator  ufohit ()
	{
			
		ufo.GetComponent<Animation>().Play();
		kontSh.SendMessage("Shake2");
		boom5.SetActive(true);
		// Reparenting makes the hydrant move with the ufo's animation.
		hydrant.transform.parent = ufo.transform;
		
		yield return new WaitForSeconds(0.6f);
		
		Player.position = CelLudek1.position;
		
		kubel.SetActive(false);
		szafa.SetActive(false);
		tv.SetActive(false);
		kamienie.SetActive(false);
		
		yield return new WaitForSeconds(0.1f);
		
		// Reverses HydrantHit's camera state and snaps the camera to cel3 before following it.
		camKont.GetComponent<Animation>().Stop();
		camKont.transform.position = cel3.position;
		camKont.GetComponent<SmoothFollow>().enabled = true;
		smothKam.targetTrans = cel3;
		smothKam.damp = 5;
		smothKam.dampHigh = 5;
		ufoRozp.SetActive(true);
		// These are hidden here so UfoBoom can reveal them in order.
		kurz1.SetActive(false);
		kurz2.SetActive(false);
		roboWychodzace1.SetActive(false);
	}
	
	
	public virtual IEnumerator  UfoBoom ()
	{
		
		boom7.SetActive(true);
		kontSh.SendMessage("Shake3");
		
		yield return new WaitForSeconds(0.3f);
		
		// Rotates the door to a local z angle of -80 degrees; drzwi2 below goes to +80.
		iTween.RotateTo(drzwi1,new Hashtable{{"z",-80},{"islocal",true}});
		kurz1.SetActive(true);
		
		yield return new WaitForSeconds(1);
		roboWychodzace2.SetActive(true);
		roboWychodzace1.SetActive(true);
		iTween.RotateTo(drzwi2,new Hashtable{{"z",80},{"islocal",true}});
		kurz2.SetActive(true);
		
		// The robots stay visible for 12 s before the camera returns to Player.
		yield return new WaitForSeconds(12);
		
		roboWychodzace2.SetActive(false);
		smothKam.targetTrans = Player;
		smothKam.damp = 4;
		smothKam.dampHigh = 2;
		yield return new WaitForSeconds(2);
		// Static flag raised only after the camera has spent 2 s moving back to Player.
		Organizer.fireRobot = true;
		smothKam.damp = 20;
		smothKam.dampHigh = 2;
	}
	
	
	public virtual  void  Main ()
	{
	}
	
}
