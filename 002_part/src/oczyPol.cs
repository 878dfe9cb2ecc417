/*
 * Trigger sensor for an EnemyNew: a layer-13 collider sets widze, while other colliders, except
 * layers 14 and 10 and only before widze is set, swap its prawo/lewo direction.
 */
using UnityEngine;

[System.Serializable]
public class oczyPol : MonoBehaviour 
{
	
	public EnemyNew skr;
	public bool pocz;
	
	public virtual  void  Start ()
	{
	}
	
	
	public virtual  void  Update ()
	{
	}
	
	
	public virtual  void  OnTriggerEnter ( Collider other  ){
		bool a = true;
		if(other.gameObject.layer == 13)
			skr.widze = true;
		else
		if( other.gameObject.layer != 13 && !skr.widze && other.gameObject.layer != 14 && other.gameObject.layer != 10)
		{
			print("widzePoli");
			// Only prawo true with lewo false turns to lewo; every other pair, including both
			// false, becomes prawo.
			if(skr.prawo == a && !skr.lewo)
			{
				skr.lewo = true;	
				skr.prawo = false;
			}
			else
			{
				skr.lewo = false;
				skr.prawo = true;
			}
		}
	}
	
	
	public virtual  void  Main ()
	{
	}
	
}
