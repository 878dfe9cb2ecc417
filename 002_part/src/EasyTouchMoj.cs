/*
 * Dragging converts each touch to a world point, which is stored in both poz and
 * Organizer.pozKropki; Update moves obiektCel to poz every frame.
 */
using UnityEngine;

[System.Serializable]
public class EasyTouchMoj : MonoBehaviour {
	public Transform obiektCel;
	public Vector3 poz;
	void Start () {
	}
	
	void Update () {
	obiektCel.position = poz;
	}//function

	public void On_DragStart (Gesture gesture) {
	poz = gesture.GetTouchToWordlPoint(5, true);
	Organizer.pozKropki = poz;
	}//function
	
	public void On_Drag (Gesture gesture) {
	poz = gesture.GetTouchToWordlPoint(5, true);
	Organizer.pozKropki = poz;
	}//function	

}
