/*
 * Holds the static Organizer.Jump true only while the button is pressed, and tints the sprite
 * black until it is released.
 */
using UnityEngine;

[System.Serializable]
public class btn4 : MonoBehaviour
{
	public UISprite spr;
	
	public float tParam;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void OnPress(bool isPressed)
	{
		if(isPressed == true)
		{
			spr.color = Color.black;
			
			Organizer.Jump = true;
			
			
		}
		else
		{
			Organizer.Jump = false;
			
			spr.color = Color.white;
		}
	}
	
	public virtual void Main()
	{
	}
}
