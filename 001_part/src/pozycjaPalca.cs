/*
 * Tracks a finger on this object: start and hold touches set Organizer.dotykany, store the touch's
 * world point at distance 5 in Organizer.pozKropki and move the object named Cel there.
 */
using UnityEngine;

[System.Serializable]
public class pozycjaPalca : MonoBehaviour {
public Transform obiektCel;
public Vector3 poz;

public virtual void  Awake (){
	obiektCel = GameObject.Find("Cel").transform;
}

public virtual void  On_TouchStart ( Gesture gesture  ){
		if( gesture.pickObject == gameObject )
		{


			Organizer.dotykany = true;
			poz = gesture.GetTouchToWordlPoint(5f ,true);
			Organizer.pozKropki = poz;
			obiektCel.position = poz;
		}
		}

public virtual void  On_TouchDown ( Gesture gesture  ){
		if( gesture.pickObject == gameObject )
		{
			Organizer.dotykany = true;
			poz = gesture.GetTouchToWordlPoint(5f,true);
			Organizer.pozKropki = poz;
			obiektCel.position = poz;
			
		}
	}

public virtual void  On_TouchUp ( Gesture gesture  ){
	
	if( gesture.pickObject == gameObject )
		Organizer.dotykany = false;
	
	// Clears the flag on any lift, even over another object.
	Organizer.dotykany = false;
}
}
