/*
 * Touch handler for this object: when a touch starts on or is held over it, it sets
 * Organizer.dotykany, turns the touch into a world point with GetTouchToWordlPoint(5, true),
 * stores it in Organizer.pozKropki and moves the Cel object there; any touch release clears
 * dotykany.
 */
using UnityEngine;

[System.Serializable]
public class pozycjaPalca : MonoBehaviour { public Transform obiektCel;
 public Vector3 poz;
 public pozycjaPalca (){} 
 /// <summary>
 /// An object named Cel must exist when Awake runs.
 /// </summary>
 public void Awake (){obiektCel = GameObject.Find("Cel").transform; }
  public void On_TouchStart(Gesture gesture) {
		    if (gesture.pickObject == gameObject)	{
                Organizer.dotykany = true;
                 poz =  gesture.GetTouchToWordlPoint(5, true);
                Organizer.pozKropki = poz;
			     obiektCel.position = poz;
      }
		  }

		  public void On_TouchDown(Gesture gesture){
		    if (gesture.pickObject == gameObject)	{
                Organizer.dotykany = true;
     poz =  gesture.GetTouchToWordlPoint(5, true);
     Organizer.pozKropki = poz;
			    obiektCel.position = poz;
      }
		  }

		  public void On_TouchUp(Gesture gesture){
		    if (gesture.pickObject == gameObject)	{
                Organizer.dotykany = false;
      }
            // Cleared for every release, including touches that picked a different object.
            Organizer.dotykany = false;
		  }

 public void Main(){}
}
