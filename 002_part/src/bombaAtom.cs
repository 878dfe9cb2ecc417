/*
 * The object grows from zero to twice scala while two light sprites grow and fade, and it destroys
 * itself one second after the tweens end. Its trigger turns off objects on layers 8 or 17 after
 * Org.SpmSkrawki and storing their position in Org.pozSkr, and turns off layer-30 objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class bombaAtom : MonoBehaviour
{
	public float speed = 0.5f;
	public float scala = 1;

	public tk2dSprite Swiatelko;
	public tk2dSprite swiatelko2;
	
	
	
	public IEnumerator Start()//Zwolnienie animacji puszczenie funkcji z miejscem docelowym ,  starta animajc świtalka
	{
		transform.localScale = Vector3.zero;
		
		Swiatelko.scale = new Vector3(0,0,0);
		swiatelko2.scale = new Vector3(0,0,0);
		
		iTween.ScaleTo(gameObject, 
						new Hashtable { { "x", scala*2 }, 
						  { "y", scala*2 }, 
						  { "z", scala*2 }, 
						  { "time", speed }, 
						  { "easetype", "easeOutQuad" } }); 
		
		// iTween calls value1 and value2 by the names given in onupdate, so renaming them breaks
		// the light animation.
		iTween.ValueTo(gameObject, new Hashtable { { "from", 0 }, { "to", scala }, { "time", speed }, { "onupdate", "value1" }, { "easetype", "easeOutQuad" } });
		// The fade takes half of speed, so with speed 0.5 the lights are transparent after 0.25
		// seconds while still growing.
		iTween.ValueTo(gameObject, new Hashtable { { "from", 1 }, { "to", 0 }, { "time", speed/2 }, { "onupdate", "value2" }, { "easetype", "easeOutQuad" } });
	   
	   
	   yield return new WaitForSeconds(speed+1);
	   Destroy(gameObject);
	   
	}
	
	public void value1(float x)
	{
		
		// The lights end at four and five times scala; with scala 1 that is 4 and 5.
		Swiatelko.scale = new Vector3(x*4,x*4,x*4);
		swiatelko2.scale = new Vector3(x*5,x*5,x*5);
	}
	
	public void value2(float x)
	{
		Color kolor1 = Swiatelko.color;
		kolor1.a = x;
		Swiatelko.color = kolor1;
		Color kolor2 = swiatelko2.color;
		kolor2.a = x  ;
		swiatelko2.color = kolor2;
		
		
		tk2dSpriteDefinition sprite1 = Swiatelko.GetCurrentSpriteDef();
		tk2dSpriteDefinition sprite2 = swiatelko2.GetCurrentSpriteDef();
		
	}
	
	public void Update () 
	{
		
	}
	
	public void OnTriggerEnter(Collider other) 
	{
	
		if (other.gameObject.layer == 8 || other.gameObject.layer == 17)//Zniszczenie 2D
		{
			Org.SpmSkrawki();
			Org.pozSkr = other.gameObject.transform.position;
			other.gameObject.SetActiveRecursively(false);
			
			
		}else
		if(other.gameObject.layer == 30)//Mech dmL3_68
		{
			other.gameObject.SetActive(false);
		}
	   
	}
	 
	 
}
