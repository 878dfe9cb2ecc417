/*
 * Holds the static Organizer.Fire true only while the button is pressed, and tints the sprite
 * black meanwhile.
 */
using UnityEngine;

[System.Serializable]
public class btn3 : MonoBehaviour
{
	public UISprite spr;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void OnPress(bool isPressed)
	{
		if(isPressed == true)
		{
			spr.color = Color.black;
			
			Organizer.Fire = true;
		}
		else
		{
			Organizer.Fire = false;
			
			
			
			spr.color = Color.white;
		}
	}
	
	public virtual void Main()
	{
	}
}
