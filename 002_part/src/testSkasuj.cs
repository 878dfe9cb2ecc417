/*
 * Passes each EasyTouch touch-down's start and current positions to Skryptt.Obracaj and holds no
 * other logic.
 */
using Boo.Lang;
using UnityEngine;

[System.Serializable]
public class testSkasuj : MonoBehaviour
{
	public dzialkoTest Skryptt;
	
	public testSkasuj()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void On_TouchDown(Gesture gesture)
	{
		Skryptt.Obracaj(gesture.startPosition, gesture.position);
	}
	
	public virtual void Main()
	{
		
	}
}
