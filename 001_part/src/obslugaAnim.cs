/*
 * Runs a scripted destruction sequence. Each public method plays a prop's Animation, switches on
 * effect objects, sends shake messages to kontSh and retargets the SmoothFollow camera, and the
 * IEnumerator methods space their steps with WaitForSeconds. The methods share the camera state:
 * HydrantHit turns SmoothFollow off and plays the camera's own animation, and ufohit later stops
 * that animation and turns SmoothFollow back on, so ufohit is expected after HydrantHit. UfoBoom
 * ends the sequence by setting Organizer.fireRobot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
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

    /// <summary>
    /// Overwrites any inspector value of Player with the object named PlayerKont; if no such object
    /// exists, reading transform here throws.
    /// </summary>
    public virtual void  Start (){
		Player = GameObject.Find("PlayerKont").transform;
	}

    public virtual void  FixedUpdate (){
	// While dawaj is set, each physics step passes the hydrant's x and y to PosX and PosY on the
	// camera container.
	if(dawaj){
	camKont.transform.PosX(hydrant.transform.position.x);  
	camKont.transform.PosY(hydrant.transform.position.y);       
	}
}

    public virtual void  Soda (){
		soda.GetComponent<Animation>().Play();
		
	}

    /// <summary>
    /// Being an iterator, this does nothing unless started as a coroutine; the second camera change
    /// comes 0.5 s after the first.
    /// </summary>
    public virtual IEnumerator  BoomSzafa (){
		szafa.GetComponent<Animation>().Play();	
		kontSh.SendMessage("Shake1");
		// Each body is made non-kinematic before the force, because a kinematic Rigidbody ignores
		// AddExplosionForce; both blasts are centred on butlaGas just before it is hidden.
		kubel.GetComponent<Rigidbody>().isKinematic =  false ;
		kubel.GetComponent<Rigidbody>().AddExplosionForce(100,butlaGas.transform.position,20,6);
		tv.GetComponent<Rigidbody>().isKinematic =  false ;
		tv.GetComponent<Rigidbody>().AddExplosionForce(600,butlaGas.transform.position,40,5);
		
		
		smothKam.targetTrans = cel0.transform;
		smothKam.damp = 1;
		
		boom1.SetActive(true);
		butlaGas.SetActive(false);
		yield return new WaitForSeconds (0.5f);
		smothKam.targetTrans = cel1.transform;
		smothKam.damp = 2;
	}

    public virtual void  CarHit (){
		boom2.SetActive(true);
		kontSh.SendMessage("Shake2");
		car.GetComponent<Animation>().Play();
		
	}

    public virtual void  BoomCar (){
		// The blast centre is butlaGas's position, and its transform can still be read after
		// BoomSzafa deactivates it.
		szafa.GetComponent<Rigidbody>().isKinematic =  false ;
		szafa.GetComponent<Rigidbody>().AddExplosionForce(100,butlaGas.transform.position,20,6);
		boom4.SetActive(true);
		kontSh.SendMessage("Shake1");
		
	}

    public virtual IEnumerator  HydrantHit (){
		hydrant.GetComponent<Animation>().Play();
		yield return new WaitForSeconds (1.2f);
		((SmoothFollow)camKont.GetComponent(typeof(SmoothFollow))).enabled = false;
		camKont.GetComponent<Animation>().Play();
		
	}

    public virtual IEnumerator  FontannaStart (){
		boom3.SetActive(true);
		yield return new WaitForSeconds (0.1f);
		fontanna2.SetActive(true);
	}

    public virtual IEnumerator  ufohit (){
		ufo.GetComponent<Animation>().Play();
		kontSh.SendMessage("Shake2");
		boom5.SetActive(true);
		// Once reparented, the hydrant moves with the ufo, and so does the FixedUpdate camera
		// tracking while dawaj is set.
		hydrant.transform.parent = ufo.transform;
		yield return new WaitForSeconds (0.6f);
		// Timeline: at 0.6 s the player is moved and the props are hidden, and at 0.7 s the camera
		// snaps to cel3.
		Player.position = CelLudek1.position;
		kubel.SetActive(false);
		szafa.SetActive(false);
		tv.SetActive(false);
		kamienie.SetActive(false);
		yield return new WaitForSeconds (0.1f);
		// The camera animation is stopped before the snap, and SmoothFollow then follows cel3 with
		// damp and dampHigh both 5.
		camKont.GetComponent<Animation>().Stop();
		camKont.transform.position = cel3.position;
		((SmoothFollow)camKont.GetComponent(typeof(SmoothFollow))).enabled = true;
		smothKam.targetTrans = cel3;
		smothKam.damp = 5;
		smothKam.dampHigh = 5;
		ufoRozp.SetActive(true);
		kurz1.SetActive(false);
		kurz2.SetActive(false);
		roboWychodzace1.SetActive(false);
		
		
	}

    public virtual IEnumerator  UfoBoom (){
		boom7.SetActive(true);
		kontSh.SendMessage("Shake3");
		yield return new WaitForSeconds (0.3f);
		// iTween rotates local z angles, to -80 for drzwi1 here and to +80 for drzwi2 below.
		iTween.RotateTo(drzwi1,new Hashtable(){{"z",-80},{"islocal",true}});
		kurz1.SetActive(true);
		yield return new WaitForSeconds (1f);
		roboWychodzace2.SetActive(true);
		roboWychodzace1.SetActive(true);
		iTween.RotateTo(drzwi2,new Hashtable(){{"z",80},{"islocal",true}});
		kurz2.SetActive(true);
		// Organizer.fireRobot is set 0.3 + 1 + 12 + 2 = 15.3 s after UfoBoom starts.
		yield return new WaitForSeconds (12f);
		roboWychodzace2.SetActive(false);
		smothKam.targetTrans = Player;
		smothKam.damp = 4;
		smothKam.dampHigh = 2;
		yield return new WaitForSeconds (2f);
		Organizer.fireRobot = true;
		smothKam.damp = 20;
		smothKam.dampHigh = 2;
	}
}
