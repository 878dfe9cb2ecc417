/*
 * Mirrors whether a layer-13 collider is inside this trigger into the linked EnemyNew's widze2,
 * setting it on enter and clearing it on exit.
 */
using UnityEngine;

[System.Serializable]
public class oczyPol2 : MonoBehaviour 
{
	
	public EnemyNew skr;
	public virtual  void  Start ()
	{
	}
	
	
	public virtual  void  Update ()
	{
	}
	
	
	public virtual  void  OnTriggerEnter ( Collider other  ){
		
		if(other.gameObject.layer == 13)
			skr.widze2 = true;
	}
	
	
	public virtual  void  OnTriggerExit ( Collider other  ){
		if(other.gameObject.layer == 13)
			skr.widze2 = false;
	}
	
	
	public virtual  void  Main ()
	{
	}
	
}
