/*
 * Every frame moves obiektCel to poz, which both drag callbacks refresh and copy into the static
 * Organizer.pozKropki.
 */
using UnityEngine;

[System.Serializable]
public class EasyTouchMoj : MonoBehaviour
{
	public Transform obiektCel;
	public Vector3 poz;

	public virtual void Start ()
	{
	}
	
	public virtual void Update ()
	{
		// Nothing resets poz after a drag, so the target stays at the last drag point.
		obiektCel.position = poz;
	}
	
	public virtual void On_DragStart (Gesture gesture)
	{
		poz = gesture.GetTouchToWordlPoint (5.0f, true);
		Organizer.pozKropki = poz;
	}
	
	public virtual void On_Drag (Gesture gesture)
	{
		poz = gesture.GetTouchToWordlPoint (5.0f, true);
		Organizer.pozKropki = poz;
	}
}
