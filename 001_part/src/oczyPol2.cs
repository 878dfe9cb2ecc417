/*
 * Keeps skr.widze2 matching layer-13 colliders in this trigger: entry sets it and exit clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class oczyPol2 : MonoBehaviour
{
    public EnemyNew skr;

    public virtual void  Start (){
		
		
	}

    public virtual void  Update (){
		
		
	}

    public virtual void  OnTriggerEnter ( Collider other  ){
		if(other.gameObject.layer == 13)
		{ skr.widze2 = true;}
	}

    public virtual void  OnTriggerExit ( Collider other  ){
		if(other.gameObject.layer == 13)
		{ skr.widze2 = false;}
	}
}
